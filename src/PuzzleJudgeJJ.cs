/*
 * Builds a hue-shifted judge with a MagicResistEffect built with 100f and 100. It always deals 5
 * damage and has 8 maximum health at level 3.
 */
using UnityEngine;

public class PuzzleJudgeJJ : EnemyBase
{
	public PuzzleJudgeJJ(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Judge");
		this.spriteNumber = 5124;
		this.hueShift = 0.5f;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 100f, 100));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 5;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		if (this.level == 3)
		{
			this.HealthMax = 8;
		}
		// Other levels keep the base maximum, and health is refilled either way.
		this.Health = this.HealthMax;
	}
}
