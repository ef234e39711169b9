/*
 * Defines the Naga Commander boss, which weakens on strike and has equal physical and magic resist
 * values. It has double base health and half base damage.
 */
using UnityEngine;

public class NagaBoss : EnemyBoss
{
	public NagaBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_NagaCommander");
		speech = textManager.GetText("EnemyBossSpeech_NagaCommander");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyNaga;
		dropItem = new NagaHead();
		// racial effects
		Effects.AddEffect(typeof(WeakenStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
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
		// A base Damage of 15 gives 7.5, stored as 7.
		Damage = (int)(Damage * .5f);
	}
}
