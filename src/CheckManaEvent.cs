/*
 * Event carrying a player, an int mana cost and a second GameEvent kept as successEvent, all
 * stored exactly as passed.
 */
using UnityEngine;

public class CheckManaEvent : GameEvent 
{
    public PlayerObject player;
    public int manaCost;
	public GameEvent successEvent;
   
    public CheckManaEvent(PlayerObject _player, int _manaCost, GameEvent _successEvent) 
	{
		player = _player;
        manaCost = _manaCost;
		successEvent = _successEvent;
    }
}
