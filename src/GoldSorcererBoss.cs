/*
 * Defines the gold Sorcerer boss, a mage that drops a DjinnHead, deals magic damage and retaliates
 * against magic. It has 2.5 times base health, so a base of 41 gives 102.
 */
using UnityEngine;

public class GoldSorcererBoss : EnemyBoss
{
	public GoldSorcererBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldSorcerer");
		speech = textManager.GetText("EnemyBossSpeech_GoldSorcerer");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMage;
		dropItem = new DjinnHead();
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
