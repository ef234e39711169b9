/*
 * Builds a goat with 25f magic resistance, mana-burn and first strikes, and no experience reward.
 * It has three quarters of the base health.
 */
using UnityEngine;

public class LekonGoat : EnemyBase
{
	public LekonGoat(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goat");
		this.spriteNumber = 5120;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 25f, 100));
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base maximum of 10 becomes 7. Health is then reset so the goat
		// starts full.
		this.HealthMax = (int)((float)this.HealthMax * 0.75f);
		this.Health = this.HealthMax;
	}
}
