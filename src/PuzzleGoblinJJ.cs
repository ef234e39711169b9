/*
 * Builds a first-striking goblin with fixed stats of 9 health and 4 damage, replacing whatever the
 * base setup computed.
 */
using UnityEngine;

public class PuzzleGoblinJJ : EnemyBase
{
	public PuzzleGoblinJJ(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goblin");
		this.spriteNumber = 5123;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 9;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 4;
	}
}
