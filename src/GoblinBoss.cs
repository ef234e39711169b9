/*
 * Defines the Goblin boss, which strikes first and has light magic and physical resistance. It
 * gets double base health and 1.2 times base damage.
 */
using UnityEngine;

public class GoblinBoss : EnemyBoss
{
	public GoblinBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Goblin");
		speech = textManager.GetText("EnemyBossSpeech_Goblin");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGoblin;
		dropItem = new GoblinHead();
		// racial effects
		effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 20f, 75));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 20f, 75));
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
		// A base Damage of 12 gives 14.4, truncated to 14.
		Damage = (int)(Damage * 1.2f);
	}
}
