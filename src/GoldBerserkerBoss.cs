/*
 * Defines the gold Berserker boss with the warlock sprite and drop and a very high physical resist
 * value. It has five times base health and 1.2 times base damage.
 */
using UnityEngine;

public class GoldBerserkerBoss : EnemyBoss
{
	public GoldBerserkerBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldBerserker");
		speech = textManager.GetText("EnemyBossSpeech_GoldBerserker");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWarlock;
		dropItem = new WarlockHead();
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 95f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 5;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// 1.2 is a double here, so a base of 24 gives 28.8, stored as 28.
		Damage = (int)(Damage * 1.2);
	}
}
