/*
 * Builds a gnome wizard enemy with a fixed, flipped portrait and a PacifistEffect holding a
 * FindGnomesEvent for this instance.
 */
using UnityEngine;

public class GnomeFindPacifist : EnemyBase
{
	public GnomeFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_GnomeFind");
		this.spriteNumber = 22532;
		this.spriteName = "textures/Portraits/Gnome/Wizard";
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindGnomesEvent(this)));
	}
}
