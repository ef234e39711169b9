/*
 * Event pairing a player with the enemy whose life is stolen; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerLifeStealEvent : GameEvent 
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerLifeStealEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}

    public override string ToString()
    {
        return base.ToString() + " Player steals life";
    }
}
