/*
 * Builds an undead zombie with fixed stats of 9 health and 3 damage, the damage being written to
 * the field directly.
 */
using UnityEngine;

public class PuzzleZombieDracul : EnemyBase
{
	public PuzzleZombieDracul(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Zombie");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 9;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 3;
	}
}
