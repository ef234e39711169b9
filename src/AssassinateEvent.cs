/*
 * Event pairing a player with an enemy; the constructor takes the player first.
 */
using UnityEngine;

public class AssassinateEvent : GameEvent 
{	
	public EnemyBase enemy;
	public PlayerObject player;
	
	public AssassinateEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}
}
