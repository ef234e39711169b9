/*
 * Builds an orc berserker enemy with a fixed, flipped portrait and a PacifistEffect holding a
 * FindOrcsEvent for this instance.
 */
using UnityEngine;

public class OrcFindPacifist : EnemyBase
{
	public OrcFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_OrcFind");
		this.spriteNumber = 22534;
		this.spriteName = "textures/Portraits/Orc/Berserker";
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindOrcsEvent(this)));
	}
}
