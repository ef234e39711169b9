/*
 * Event carrying a player and a keepOverHeal flag, with storeEvent set to false.
 */
using UnityEngine;

public class PlayerFullRegenEvent : GameEvent 
{
	public PlayerObject player;
	public bool keepOverHeal;
	
	public PlayerFullRegenEvent(PlayerObject _player, bool _keepOverHeal)
	{
		player = _player;
		keepOverHeal = _keepOverHeal;
		
		storeEvent = false;
	}
	
	/// <summary>
	/// One-argument overload sets keepOverHeal to true.
	/// </summary>
	public PlayerFullRegenEvent(PlayerObject _player)
	{
		player = _player;
		keepOverHeal = true;
		
		storeEvent = false;
	}
}
