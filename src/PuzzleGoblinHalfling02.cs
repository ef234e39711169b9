/*
 * Same goblin as PuzzleGoblinHalfling, minus the magic resistance and plus 2 health.
 */
using UnityEngine;

public class PuzzleGoblinHalfling02 : EnemyBase
{
	public PuzzleGoblinHalfling02(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goblin");
		this.spriteNumber = 5123;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = (int)((float)this.Damage * 1.2f);
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// This works on the raw fields and derives the maximum from current health, so a base
		// health of 10 yields 12 for both values.
		this.health += 2;
		this.healthMax = this.health;
	}
}
