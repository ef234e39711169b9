/*
 * Builds an undead zombie with a MagicResistEffect built with 100f and 100 and 1.5 times the base
 * health.
 */
using UnityEngine;

public class PuzzleZombieHalfling : EnemyBase
{
	public PuzzleZombieHalfling(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Zombie");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 100f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 9 gives 13.5, stored as 13.
		this.HealthMax = (int)((float)this.HealthMax * 1.5f);
		this.Health = this.HealthMax;
	}
}
