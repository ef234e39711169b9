/*
 * Builds a hue-shifted golem with a PhysicalResistEffect built with 25f and 100, plus cursing
 * strikes.
 */
using UnityEngine;

public class SteelGolem : EnemyBase
{
	public SteelGolem(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_SteelGolem");
		this.spriteNumber = 8192;
		this.hueShift = 0.14f;
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 25f, 100));
		this.Effects.AddEffect(typeof(CurseStrikeEffect));
	}
}
