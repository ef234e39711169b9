/*
 * Builds a bandit with 80 percent of the base health and 70 percent of the base damage, matching
 * SubDungeonBandit01 without its drop.
 */
using UnityEngine;

public class TutorialBandit01 : EnemyBase
{
	public TutorialBandit01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Bandit");
		this.spriteNumber = 5134;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 12 gives 9.6, stored as 9.
		this.HealthMax = (int)((double)this.HealthMax * 0.8);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = (int)((double)this.Damage * 0.7);
	}
}
