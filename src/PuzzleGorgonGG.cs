/*
 * Builds the same gorgon as PuzzleGorgon01 but subtracts 3 from its base damage.
 */
using UnityEngine;

public class PuzzleGorgonGG : EnemyBase
{
	public PuzzleGorgonGG(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Gorgon");
		this.spriteNumber = 5132;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 0.5f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)((float)this.HealthMax * 0.7f);
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// This is a flat cut rather than a ratio, so a base damage of 8 becomes 5 at any level.
		this.damage -= 3;
	}
}
