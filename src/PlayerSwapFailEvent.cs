/*
 * Cast-failure event carrying the player and a target GridPos.
 */
using UnityEngine;

public class PlayerSwapFailEvent : PlayerCastFailEvent 
{	
	public GridPos pos;
	public PlayerObject player;
	
	public PlayerSwapFailEvent(PlayerObject _player, GridPos _pos) : base()
	{
		player = _player;
		pos = _pos;
	}
}
