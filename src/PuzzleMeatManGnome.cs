/*
 * Builds a meat man with magic retaliation and fixed stats of 30 health and 6 damage, replacing
 * the level-based values.
 */
using UnityEngine;

public class PuzzleMeatManGnome : EnemyBase
{
	public PuzzleMeatManGnome(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_MeatMan");
		this.spriteNumber = 5122;
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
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
		this.Damage = 6;
	}
}
