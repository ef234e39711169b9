/*
 * Event carrying a player, the enemy involved, and a currentHealth the caller passes in rather
 * than one read from the player; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerDeathGazeEvent : GameEvent 
{
	public PlayerObject player;
	public EnemyBase enemy;
	public int currentHealth;
	
	public PlayerDeathGazeEvent(PlayerObject _player, int _currentHealth, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
		currentHealth = _currentHealth;
	}

    public override string ToString()
    {
        return base.ToString() + " Player death gazed at. ";
    }
}
