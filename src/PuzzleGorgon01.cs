/*
 * Builds a first-striking gorgon with a DeathGazeStrikeEffect at 0.5f and 70 percent of the base
 * health.
 */
using UnityEngine;

public class PuzzleGorgon01 : EnemyBase
{
	public PuzzleGorgon01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Gorgon");
		this.spriteNumber = 5132;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 0.5f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base of 15 gives 10.5, stored as 10. Health is then refilled to
		// that maximum.
		this.HealthMax = (int)((float)this.HealthMax * 0.7f);
		this.Health = this.HealthMax;
	}
}
