/*
 * Defines a boss that uses the Naga text keys, sprite and head drop and weakens on strike. It has
 * equal physical and magic resist values of 95 and three times base health.
 */
using UnityEngine;

public class GoldPaladinBoss : EnemyBoss
{
	public GoldPaladinBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Naga");
		speech = textManager.GetText("EnemyBossSpeech_Naga");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyNaga;
		dropItem = new NagaHead();
		// racial effects
		Effects.AddEffect(typeof(WeakenStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 95f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 95f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
