/*
 * Builds a warlock that deals magic damage, pinned to 5 health and 1 damage at every level.
 */
using UnityEngine;

public class PuzzleWarlockTaurog : EnemyBase
{
	public PuzzleWarlockTaurog(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Warlock");
		this.spriteNumber = 5124;
		this.effects.AddEffect(typeof(MagicDamageEffect));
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
