/*
 * Defines the Avatar boss. It has a localized name and speech, a hue-shifted sprite, a symbol item
 * drop, resist and berserker effects, and six times base health.
 */
using UnityEngine;

public class AvatarBoss : EnemyBoss
{
	public AvatarBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Avatar");
		speech = textManager.GetText("EnemyBossSpeech_Avatar");
		spriteNumber = 8199;
        hueShift = 0.5f;
        dropItem = new AvatarSymbolItem();
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, .25f));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Scales the value that base.SetupLife produced, so 50 becomes 300. Health is then reset
		// so the fight starts at full life.
		HealthMax = (int)(HealthMax * 6f);
		Health = HealthMax;
	}
}
