/*
 * Builds a hue-shifted undead zombie with weakening strikes, keeping base health and damage.
 */
using UnityEngine;

public class SlimeZombie : EnemyBase
{
	public SlimeZombie(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_SlimeZombie");
		this.spriteNumber = 5121;
		this.hueShift = 0.75f;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
	}
}
