/*
 * Event carrying a spell hit: player, enemy, damage and a retaliation flag, plus both objects'
 * health values captured when it is built.
 */
using UnityEngine;

public class PlayerDealSpellDamageEvent : GameEvent 
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public int finalPlayerHealth;
    public int finalEnemyHealth;
	public bool allowRetaliation;

    public PlayerDealSpellDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation) 
	{
		player = _player;
        enemy = _enemy;
        damage = _damage;
        // Both healths are read here, so player and enemy must be non-null; the fields hold the
        // values at construction.
        finalPlayerHealth = player.Health;
        finalEnemyHealth = enemy.Health;
		allowRetaliation = _allowRetaliation;
    }

    public override string ToString() 
	{
        // With damage 7 this appends " (Damage: 7)".
        return base.ToString() + " (Damage: " + damage + ")";
    }
}
