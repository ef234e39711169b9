/*
 * Builds a goblin thief enemy with a fixed, flipped portrait and a PacifistEffect holding a
 * FindGoblinsEvent for this instance.
 */
using UnityEngine;

public class GoblinFindPacifist : EnemyBase
{
	public GoblinFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_GoblinFind");
		this.spriteNumber = 22533;
		this.spriteName = "textures/Portraits/Goblin/Thief";
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindGoblinsEvent(this)));
	}
}
