/*
 * Event pairing a player with the enemy involved in corrosion; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerCorrosionEvent : GameEvent 
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}

    public override string ToString()
    {
        return base.ToString() + " Player corroded. ";
    }
}
