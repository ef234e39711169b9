/*
 * Builds a goat with no added effects whose health is fixed at 4 at every level.
 */
using UnityEngine;

public class NonResistGoat : EnemyBase
{
	public NonResistGoat(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goat");
		this.spriteNumber = 5120;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 4;
		this.Health = this.HealthMax;
	}
}
