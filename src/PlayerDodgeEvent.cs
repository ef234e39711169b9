/*
 * Event carrying the PlayerObject it was raised for.
 */
using UnityEngine;

public class PlayerDodgeEvent : GameEvent 
{	
	public PlayerObject player;
	
	public PlayerDodgeEvent(PlayerObject _player)
	{
		player = _player;
	}
}
