/*
 * Event carrying the player who triggered berserk; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerBerserkTriggerEvent : GameEvent 
{
	public PlayerObject player;
	
	public PlayerBerserkTriggerEvent(PlayerObject _player)
	{
		player = _player;
	}

    public override string ToString()
    {
        return base.ToString() + " Player triggered berserk";
    }
}
