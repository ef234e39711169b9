/*
 * Event carrying a player and an int count of conversions.
 */
using UnityEngine;

public class PlayerConvertBonusEvent : GameEvent 
{
	public PlayerObject player;    
	public int conversions;
	
	public PlayerConvertBonusEvent(PlayerObject _player, int _conversions) 
	{
		player = _player;		
		conversions = _conversions;
	}
}
