/*
 * Defines the gold Monk boss, a hue-shifted meat man with physical resistance. It has twelve times
 * base health and 65% of base damage.
 */
using UnityEngine;

public class GoldMonkBoss : EnemyBoss
{
	public GoldMonkBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldMonk");
		speech = textManager.GetText("EnemyBossSpeech_GoldMonk");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMeatMan;
		dropItem = new MeatManHead();
        hueShift = .5f;
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// A base HealthMax of 30 gives 360, and Health is reset to it.
		HealthMax = (int)(HealthMax * 12f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * .65f);
	}
}
