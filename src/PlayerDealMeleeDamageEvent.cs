/*
 * Event carrying a melee hit: player, enemy, damage, a retaliation flag and a float delay, plus
 * both objects' health values captured when it is built.
 */
using UnityEngine;

public class PlayerDealMeleeDamageEvent : GameEvent 
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public int finalPlayerHealth;
    public int finalEnemyHealth;
	public float delay;
	public bool allowRetaliation;

    public PlayerDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay) 
	{
		player = _player;
        enemy = _enemy;
        damage = _damage;
		allowRetaliation = _allowRetaliation;	
		delay = _delay;
        // Both healths are read here, so player and enemy must be non-null; the fields hold the
        // values at construction.
        finalPlayerHealth = player.Health;
        finalEnemyHealth = enemy.Health;
    }

    public override string ToString() 
	{
        // With damage 7 and delay 0.5 this appends " (Damage: 7, delay: 0.5)".
        return base.ToString() + " (Damage: " + damage 
			+ ", delay: " + delay + ")";
    }
}
