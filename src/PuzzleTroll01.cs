/*
 * Builds a cowardly troll pinned to 999 health and 1 damage, replacing whatever the base setup
 * computed.
 */
using UnityEngine;

public class PuzzleTroll01 : EnemyBase
{
	public PuzzleTroll01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_PuzzleTroll");
		this.spriteNumber = 8194;
		this.Effects.AddEffect(typeof(CowardlyEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 999;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 1;
	}
}
