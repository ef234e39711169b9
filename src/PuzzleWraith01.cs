/*
 * Builds an undead wraith with mana-burn strikes, magic damage and a PhysicalResistEffect built
 * with 50f and 100. It has three quarters of the base health.
 */
using UnityEngine;

public class PuzzleWraith01 : EnemyBase
{
	public PuzzleWraith01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Wraith");
		this.spriteNumber = 8198;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The product is computed in double and truncated, so a base of 13 gives 9.75, stored as
		// 9.
		this.HealthMax = (int)((double)this.HealthMax * 0.75);
		this.Health = this.HealthMax;
	}
}
