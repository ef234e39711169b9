/*
 * Builds a flipped slave enemy drawn with the player race's sprite, holding a FindNagaEvent2
 * through its PacifistEffect.
 */
using UnityEngine;

public class NagaSlavePacifist : EnemyBase
{
	public NagaSlavePacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_NagaSlave");
		// GameManager.player must already exist here, because it is read without a null check.
		this.spriteNumber = GameManager.player.Race.SpriteNum;
		this.spriteFlip = true;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindNagaEvent2(this)));
	}
}
