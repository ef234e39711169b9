/*
 * Builds a hue-shifted undead bandit with mana-burn and poison strikes and 110 percent of the base
 * health.
 */
using UnityEngine;

public class ThrallBandit : EnemyBase
{
	public ThrallBandit(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Thrall");
		this.spriteNumber = 5134;
		this.hueShift = 0.75f;
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.Effects.AddEffect(typeof(PoisonStrikeEffect));
		this.Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 15 gives 16.5, stored as 16.
		this.HealthMax = (int)((float)this.HealthMax * 1.1f);
		this.Health = this.HealthMax;
	}
}
