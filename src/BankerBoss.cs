/*
 * Defines a Banker boss that resists magic, deals 65% of base damage and has 3.5 times base
 * health.
 */
using UnityEngine;

public class BankerBoss : EnemyBoss
{
	public BankerBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Banker");
		speech = textManager.GetText("EnemyBossSpeech_Banker");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyPaladin;
		// racial effects
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 35f, 100));
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The cast truncates toward zero, so a base Damage of 37 gives 24.05, stored as 24.
		Damage = (int)(Damage * .65f);
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3.5f);
		Health = HealthMax;
	}
}
