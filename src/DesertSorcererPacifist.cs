/*
 * Builds a sorcerer enemy named by the EnemyName_NorthSorcerer text, with a race-matched portrait
 * and a PacifistEffect wrapping a SorcererSubDungeonEvent for this instance.
 */
using UnityEngine;

public class DesertSorcererPacifist : EnemyBase
{
	public DesertSorcererPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_NorthSorcerer");
		string str = "Human";
		// The Human folder is used when there is no player or the race uses the Monster portrait
		// set.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			str = GameManager.player.Race.PortraitName;
		}
		this.spriteName = "textures/Portraits/" + str + "/Sorcerer";
		this.spriteNumber = 4102;
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new SorcererSubDungeonEvent(this)));
	}
}
