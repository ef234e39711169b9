/*
 * Builds a halfling priest enemy with a fixed portrait and a PacifistEffect holding a
 * FindHalflingsEvent for this instance.
 */
using UnityEngine;

public class HalflingFindPacifist : EnemyBase
{
	public HalflingFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_HalflingFind");
		this.spriteNumber = 22531;
		this.spriteName = "textures/Portraits/Halfling/Priest";
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindHalflingsEvent(this)));
	}
}
