/*
 * Builds a first-striking goblin pinned to 5 health and 1 damage at every level.
 */
using UnityEngine;

public class PuzzleGoblinTaurog : EnemyBase
{
	public PuzzleGoblinTaurog(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goblin");
		this.spriteNumber = 5123;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 5;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 1;
	}
}
