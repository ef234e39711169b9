/*
 * Builds a bloodless golem whose maximum health is set to 10 only at level 2.
 */
using UnityEngine;

public class PuzzleGolemEarth : EnemyBase
{
	public PuzzleGolemEarth(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Golem");
		this.spriteNumber = 8192;
		this.Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		if (this.level == 2)
		{
			this.HealthMax = 10;
		}
		// Health is reset at every level, so it starts at the maximum in effect.
		this.Health = this.HealthMax;
	}
}
