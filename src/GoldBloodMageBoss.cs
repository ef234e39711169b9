/*
 * Defines the gold Blood Mage boss, a hue-shifted sprite that drops an armour head. It deals magic
 * damage with magic retaliation, double damage and four times base health.
 */
using UnityEngine;

public class GoldBloodMageBoss : EnemyBoss
{
	public GoldBloodMageBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldBloodMage");
		speech = textManager.GetText("EnemyBossSpeech_GoldBloodMage");
		spriteNumber = 8199;
        dropItem = new AnimatedArmourHead();
        hueShift = 0.9f;
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A base Damage of 13 gives 26; the math is done in float, then truncated.
		Damage = (int)(Damage * 2f);
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 4f);
		Health = HealthMax;
	}
}
