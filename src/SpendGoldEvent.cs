/*
 * Event carrying a player and a gold amount to spend.
 */
using UnityEngine;

public class SpendGoldEvent : GameEvent 
{
	public PlayerObject player;    
	public int amount;
	
	public SpendGoldEvent(PlayerObject _player, int _amount) 
	{
		player = _player;		
		amount = _amount;
	}
}
