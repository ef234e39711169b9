/*
 * Event pairing a player with an optional enemy, which is null when omitted; ToString appends a
 * fixed message.
 */
using UnityEngine;

public class PlayerCursedEvent : GameEvent 
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerCursedEvent(PlayerObject _player, EnemyBase _enemy = null)
	{
		player = _player;
		enemy = _enemy;
	}

    public override string ToString()
    {
        return base.ToString() + " Player cursed (attempt). ";
    }
}
