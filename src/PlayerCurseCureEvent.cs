/*
 * Event carrying the player cured of a curse; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerCurseCureEvent : GameEvent 
{
	public PlayerObject player;
	
	public PlayerCurseCureEvent(PlayerObject _player)
	{
		player = _player;
	}

    public override string ToString()
    {
        return base.ToString() + " Player cured of one curse";
    }
}
