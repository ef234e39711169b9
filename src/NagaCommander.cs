/*
 * Builds a hue-shifted naga commander with weakening strikes and a PhysicalResistEffect built with
 * 50f and 100.
 */
using UnityEngine;

public class NagaCommander : EnemyBase
{
	public NagaCommander(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_NagaCommander");
		this.spriteNumber = 5133;
		this.hueShift = 0.63f;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
	}
}
