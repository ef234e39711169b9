/*
 * Event carrying a target grid position plus a source position read from GameManager.player when
 * the event is built.
 */
using UnityEngine;

public class MoveEvent : GameEvent 
{
    public int xGridPos;
    public int yGridPos;
    public int sourceXGridPos;
    public int sourceYGridPos;

    public MoveEvent(int _xGridPos, int _yGridPos) 
	{
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        // Source is read here, so the event must be created before the player's position changes.
        sourceXGridPos = GameManager.player.GridPosX;
        sourceYGridPos = GameManager.player.GridPosY;
    }
}
