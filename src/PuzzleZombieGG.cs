/*
 * Builds an undead zombie pinned to 1 health and 0 damage regardless of level, overriding both
 * base values.
 */
using UnityEngine;

public class PuzzleZombieGG : EnemyBase
{
	public PuzzleZombieGG(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Zombie");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 1;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 0;
	}
}
