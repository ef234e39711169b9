/*
 * Event pairing a player with an enemy; the constructor takes the player first.
 */
using UnityEngine;

public class PlayerInteractWithEnemyEvent : GameEvent 
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerInteractWithEnemyEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}
}
