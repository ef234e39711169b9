/*
 * Builds a hue-shifted cowardly troll that deals magic damage. It has physical and magic
 * resistance, each built with 50f and 100, and fixed stats of 10 health and 19 damage regardless
 * of level.
 */
using UnityEngine;

public class PuzzleTrollGG : EnemyBase
{
	public PuzzleTrollGG(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_IceTroll");
		this.spriteNumber = 8194;
		this.hueShift = 0.5f;
		this.Effects.AddEffect(typeof(CowardlyEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50f, 100));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 19;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 10;
		this.Health = this.HealthMax;
	}
}
