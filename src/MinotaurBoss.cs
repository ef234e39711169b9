/*
 * Defines the Minotaur boss, which knocks back and goes berserk. It has double base health, and
 * its damage is cut by a flat amount rather than a factor.
 */
using UnityEngine;

public class MinotaurBoss : EnemyBoss
{
	public MinotaurBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Minotaur");
		speech = textManager.GetText("EnemyBossSpeech_Minotaur");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMinotaur;
		dropItem = new MinotaurHead();
		// racial effects
		KnockBackEffect _knockBackEffect = new KnockBackEffect(Effects, 100);
		Effects.AddEffectInstance(typeof(KnockBackEffect), _knockBackEffect);
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, .95f));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A flat cut that ignores level, so a base of 40 gives 25 and a base of 100 gives 85.
		Damage -= 15;
	}
}
