/*
 * Defines the gold Warlord boss, a hue-shifted goat with a GoatHead drop and no added effects. It
 * has 2.5 times base health, truncated.
 */
using UnityEngine;

public class GoldWarlordBoss : EnemyBoss
{
	public GoldWarlordBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldWarlord");
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGoat;
        hueShift = .5f;
        dropItem = new GoatHead();
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
