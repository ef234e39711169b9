/*
 * Builds a bandit that drops a FineSwordItem. It has 80 percent of the base health and 70 percent
 * of the base damage.
 */
using UnityEngine;

public class SubDungeonBandit01 : EnemyBase
{
	public SubDungeonBandit01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Bandit");
		this.spriteNumber = 5134;
		this.dropItem = new FineSwordItem();
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)((double)this.HealthMax * 0.8);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The product is computed in double and then truncated, so a base damage of 8 gives 5.6,
		// stored as 5.
		this.Damage = (int)((double)this.Damage * 0.7);
	}
}
