/*
 * Defines a boss that uses the EasyTroll text keys, a hue-shifted sprite and no drop. It resists
 * both magic and physical harm, with ten times base health and triple base damage.
 */
using UnityEngine;

public class EasyAssassinBoss : EnemyBoss
{
	public EasyAssassinBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyTroll");
		speech = textManager.GetText("EnemyBossSpeech_EasyTroll");
		spriteNumber = 8194;
        hueShift = 0.5f;
		dropItem = null;
		// racial effects
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 75));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 75));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 10f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// This is an integer multiply with no rounding, so 12 becomes 36.
		Damage = Damage * 3;
	}
}
