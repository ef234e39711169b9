/*
 * Builds a boss that copies the player's look by taking its portrait path and sprite number from
 * the player's race and class, with first strike, blink and doubled health.
 */
using UnityEngine;
using StateEvent;

public class ChangelingBoss : EnemyBoss
{
	public ChangelingBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Changeling");
		speech = textManager.GetText("EnemyBossSpeech_Changeling");
		
		// With no player yet, it falls back to a fixed Human Sorcerer portrait and sprite number.
		if (GameManager.player != null)
		{
			spriteName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
			spriteNumber = GameManager.player.Class.SpriteNumber;
		}
		else
		{
			spriteName = "textures/Portraits/Human/Sorcerer";
			spriteNumber = 4102;
		}
		
		spriteFlip = true;
		
		dropItem = new DjinnHead();

		effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffect(typeof(BlinkEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
