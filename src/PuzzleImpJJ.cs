/*
 * Builds an imp with no effects and fixed stats of 7 health and 2 damage.
 */
using UnityEngine;

public class PuzzleImpJJ : EnemyBase
{
	public PuzzleImpJJ(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_JehoraImp");
		this.spriteNumber = 8196;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 7;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 2;
	}
}
