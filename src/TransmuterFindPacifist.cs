/*
 * Builds a transmuter enemy whose portrait folder follows the player's race and whose
 * PacifistEffect holds a FindTransmuterEvent bound to this instance.
 */
using UnityEngine;

public class TransmuterFindPacifist : EnemyBase
{
	public TransmuterFindPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TransmuterFind");
		string str = "Human";
		// The Human folder is kept when there is no player or the race uses the Monster portrait
		// set.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			str = GameManager.player.Race.PortraitName;
		}
		this.spriteName = "textures/Portraits/" + str + "/Transmuter";
		this.spriteNumber = 4108;
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindTransmuterEvent(this)));
	}
}
