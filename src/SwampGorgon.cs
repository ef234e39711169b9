/*
 * Builds a first-striking gorgon whose DeathGazeStrikeEffect uses 1f, twice the 0.5f of the puzzle
 * gorgons. It has 90 percent of the base health.
 */
using UnityEngine;

public class SwampGorgon : EnemyBase
{
	public SwampGorgon(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Gorgon");
		this.spriteNumber = 5132;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 1f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)((float)this.HealthMax * 0.9f);
		this.Health = this.HealthMax;
	}
}
