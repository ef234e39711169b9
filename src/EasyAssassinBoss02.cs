/*
 * A variant of EasyAssassinBoss with its own speech key. It keeps physical resistance, ten times
 * health, triple damage and no drop, but swaps magic resistance for the undead effect.
 */
using UnityEngine;

public class EasyAssassinBoss02 : EnemyBoss
{
	public EasyAssassinBoss02(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyTroll");
		speech = textManager.GetText("EnemyBossSpeech_EasyTroll02");
		spriteNumber = 8194;
        hueShift = 0.5f;
		dropItem = null;
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 75));
        // Added by type alone, unlike the resist effect, which is given an explicit instance with
        // its own values.
        Effects.AddEffect(typeof(UndeadEffect));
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
		Damage = Damage * 3;
	}
}
