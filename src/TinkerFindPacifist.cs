/*
 * Builds a tinker enemy whose portrait folder follows the player's race and whose PacifistEffect
 * holds a FindTinkerEvent bound to this instance.
 */
using UnityEngine;

public class TinkerFindPacifist : EnemyBase
{
	public TinkerFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TinkerFind");
		string str = "Human";
		// The Human folder is used when there is no player or the race uses the Monster portrait
		// set.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			str = GameManager.player.Race.PortraitName;
		}
		this.spriteName = "textures/Portraits/" + str + "/Tinker";
		this.spriteNumber = 4109;
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindTinkerEvent(this)));
	}
}
