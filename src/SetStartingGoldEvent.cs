/*
 * Event carrying a player and a starting gold amount.
 */
using UnityEngine;

public class SetStartingGoldEvent : GameEvent 
{
	public PlayerObject player;    
	public int gold;
	
	public SetStartingGoldEvent(PlayerObject _player, int _gold) 
	{
		player = _player;		
		gold = _gold;
	}
}
