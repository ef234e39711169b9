/*
 * Builds a meat man with a MagicResistEffect built with 100f and 100. It has twice the base health
 * and 65 percent of the base damage.
 */
using UnityEngine;

public class PuzzleMeatManHalfling : EnemyBase
{
	public PuzzleMeatManHalfling(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_MeatMan");
		this.spriteNumber = 5122;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 100f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)((float)this.HealthMax * 2f);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The cast truncates, so a base damage of 10 gives 6.5, stored as 6.
		this.Damage = (int)((float)this.Damage * 0.65f);
	}
}
