/*
 * Defines the easy Warlock boss with the warlock sprite and drop and magic damage. It has double
 * base health and 1.5 times base damage, truncated, so a base of 11 gives 16.
 */
using UnityEngine;

public class EasyWarlockBoss : EnemyBoss
{
	public EasyWarlockBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyWarlock");
		speech = textManager.GetText("EnemyBossSpeech_EasyWarlock");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWarlock;
		dropItem = new WarlockHead();
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.5);
	}
}
