/*
 * Defines the Berserker boss, which drops a BanditHead and gains berserker and magic-resist
 * effects. It keeps base damage and has 1.25 times base health.
 */
using UnityEngine;

public class BerserkerBoss : EnemyBoss
{
	public BerserkerBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Berserker");
		speech = textManager.GetText("EnemyBossSpeech_Berserker");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyThief;
		dropItem = new BanditHead();
		// racial effects
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, .5f));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		// A base HealthMax of 50 gives 62.5, truncated to 62.
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
}
