/*
 * Builds a witch enemy with a fixed Monster portrait path and a PacifistEffect holding a
 * FindWitchEvent for this instance.
 */
using UnityEngine;

public class WitchFindPacifist : EnemyBase
{
	public WitchFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_WitchFind");
		this.spriteName = "textures/Portraits/Monster/Witch";
		this.spriteNumber = 22537;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindWitchEvent(this)));
	}
}
