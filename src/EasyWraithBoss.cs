/*
 * Defines the easy Wraith boss: undead, with mana-burn strikes, magic damage and physical
 * resistance. It keeps base health and deals 1.5 times base damage.
 */
using UnityEngine;

public class EasyWraithBoss : EnemyBoss
{
	public EasyWraithBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyWraith");
		speech = textManager.GetText("EnemyBossSpeech_EasyWraith");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWraith;
		dropItem = new WraithHead();
		// racial effects
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60f, 75));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A base Damage of 13 gives 19.5, stored as 19.
		Damage = (int)(Damage * 1.5f);
	}
}
