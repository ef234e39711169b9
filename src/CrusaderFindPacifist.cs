/*
 * Builds a crusader enemy whose portrait folder follows the player's race and whose PacifistEffect
 * holds a FindCrusaderEvent bound to this instance.
 */
using UnityEngine;

public class CrusaderFindPacifist : EnemyBase
{
	public CrusaderFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_CrusaderFind");
		string str = "Human";
		// Human is kept when there is no player or the race uses the Monster portrait set; a
		// portrait name X gives textures/Portraits/X/Crusader.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			str = GameManager.player.Race.PortraitName;
		}
		this.spriteName = "textures/Portraits/" + str + "/Crusader";
		this.spriteNumber = 4110;
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindCrusaderEvent(this)));
	}
}
