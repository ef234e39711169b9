/*
 * Event carrying the PlayerObject it was raised for.
 */
using UnityEngine;

public class PlayerDodgeRollEvent : GameEvent 
{	
	public PlayerObject player;
	
	public PlayerDodgeRollEvent(PlayerObject _player)
	{
		player = _player;
	}
}
