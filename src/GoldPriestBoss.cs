/*
 * Defines the gold Priest boss, an undead wraith that strikes first and carries a magic-resist
 * value of 100. It has fixed stats.
 */
using UnityEngine;

public class GoldPriestBoss : EnemyBoss
{
	public GoldPriestBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldPriest");
		speech = textManager.GetText("EnemyBossSpeech_GoldPriest");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWraith;
		dropItem = new WraithHead();
		// racial effects
		Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Replaces the values the base setup produced, so at every level the boss has 1 health
		// and, below, 450 damage.
		HealthMax = 1;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 450;
	}
}
