/*
 * Builds an undead zombie with magic retaliation, 1.5 times the base health and 3 more than the
 * base damage.
 */
using UnityEngine;

public class PuzzleZombie01 : EnemyBase
{
	public PuzzleZombie01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Zombie");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 11 gives 16.5, stored as 16.
		this.HealthMax = (int)((float)this.HealthMax * 1.5f);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage += 3;
	}
}
