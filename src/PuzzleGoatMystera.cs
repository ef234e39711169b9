/*
 * Builds a goat with 25f magic resistance and fixed stats of 5 health and 1 damage, ignoring
 * level.
 */
using UnityEngine;

public class PuzzleGoatMystera : EnemyBase
{
	public PuzzleGoatMystera(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goat");
		this.spriteNumber = 5120;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 25f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 5;
		// Health is reset after the override so that it matches the new maximum.
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 1;
	}
}
