/*
 * Event pairing a PlayerObject with an EnemyBase; the constructor takes the player first.
 */
using UnityEngine;

public class AttackEvent : GameEvent 
{
    public PlayerObject player;
    public EnemyBase enemy;
   
    public AttackEvent(PlayerObject _player, EnemyBase _enemy) 
	{
		player = _player;
        enemy = _enemy;
    }    

}
