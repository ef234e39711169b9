/*
 * Builds a druid that always deals 5 damage and has 8 maximum health at level 3 only.
 */
using UnityEngine;

public class PuzzleDruidBinlor : EnemyBase
{
	public PuzzleDruidBinlor(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Druid");
		this.spriteNumber = 5124;
		this.hueShift = 0.34f;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 5;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		if (this.level == 3)
		{
			this.HealthMax = 8;
		}
		// Health is reset in both branches, so it starts at whichever maximum applies.
		this.Health = this.HealthMax;
	}
}
