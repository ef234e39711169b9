/*
 * Cast-failure event that also carries the player and the enemy involved.
 */
using UnityEngine;

public class PlayerKnockBackFailEvent : PlayerCastFailEvent 
{
	public EnemyBase enemy;
	public PlayerObject player;
	
	public PlayerKnockBackFailEvent(PlayerObject _player, EnemyBase _enemy) : base()
	{
		player = _player;
		enemy = _enemy;
	}
}
