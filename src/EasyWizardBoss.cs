/*
 * Defines the easy Wizard boss, which shares the thief sprite and BanditHead drop. It gains
 * berserker and physical-resist effects and 1.25 times base health, with damage kept from the
 * base.
 */
using UnityEngine;

public class EasyWizardBoss : EnemyBoss
{
	public EasyWizardBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyWizard");
		speech = textManager.GetText("EnemyBossSpeech_EasyWizard");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyThief;
		dropItem = new BanditHead();
		// racial effects
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, .5f));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 100));
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
}
