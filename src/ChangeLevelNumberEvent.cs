/*
 * Event pairing a player with a level number; ToString appends that number, so level 3 adds "
 * Player is now Level 3".
 */
using UnityEngine;

public class ChangeLevelNumberEvent : GameEvent 
{
    public PlayerObject player;
    public int level;

    public ChangeLevelNumberEvent(PlayerObject _player, int _level) 
	{
		player = _player;
        level = _level;
    }

    public override string ToString() 
	{
        return base.ToString() + " Player is now Level " + level;
    }
}
