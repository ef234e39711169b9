/*
 * Builds a weakening-strike naga with 85 percent of the base health and a fixed damage of 99.
 */
using UnityEngine;

public class PuzzleNagaGnome : EnemyBase
{
	public PuzzleNagaGnome(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Naga");
		this.spriteNumber = 5133;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 20 gives 17.
		this.HealthMax = (int)((float)this.HealthMax * 0.85f);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 99;
	}
}
