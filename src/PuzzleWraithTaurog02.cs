/*
 * Same wraith as PuzzleWraithTaurog, but with three quarters of the base health and 5 less than
 * the base damage.
 */
using UnityEngine;

public class PuzzleWraithTaurog02 : EnemyBase
{
	public PuzzleWraithTaurog02(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Wraith");
		this.spriteNumber = 8198;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 30f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 12 gives 9. Health is then refilled to match.
		this.HealthMax = (int)((double)this.HealthMax * 0.75);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// This is a flat cut on the damage field, so a base of 9 becomes 4.
		this.damage -= 5;
	}
}
