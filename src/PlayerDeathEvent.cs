/*
 * Event carrying a player, their health read at construction, and playerActuallyDied, which the
 * constructor sets to true.
 */
using UnityEngine;

public class PlayerDeathEvent : GameEvent 
{
	public PlayerObject player;
	public int currentHealth;
	public bool playerActuallyDied;
	
	public PlayerDeathEvent(PlayerObject _player)
	{
		player = _player;
		currentHealth = player.Health;
		playerActuallyDied = true;
	}
}
