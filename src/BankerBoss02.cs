/*
 * Uses the same Banker name, speech, sprite and stat scaling as BankerBoss, but the resistance it
 * adds is physical rather than magical.
 */
using UnityEngine;

public class BankerBoss02 : EnemyBoss
{
	public BankerBoss02(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Banker");
		speech = textManager.GetText("EnemyBossSpeech_Banker");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyPaladin;
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 35f, 100));
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * .65f);
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		// A base HealthMax of 21 gives 73.5, truncated to 73, and Health is set to match.
		HealthMax = (int)(HealthMax * 3.5f);
		Health = HealthMax;
	}
}
