/*
 * Builds a meat man with no effects and fixed stats of 30 health and 7 damage, replacing the
 * level-based values.
 */
using UnityEngine;

public class PuzzleMeatManTikki : EnemyBase
{
	public PuzzleMeatManTikki(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_MeatMan");
		this.spriteNumber = 5122;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 30;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 7;
	}
}
