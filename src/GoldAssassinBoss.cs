/*
 * Defines the gold Assassin boss, drawn from a flipped vampire portrait. It has poison strikes,
 * blink and undead effects, and six times base health.
 */
using UnityEngine;

public class GoldAssassinBoss : EnemyBoss
{
	public GoldAssassinBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldAssassin");
		speech = textManager.GetText("EnemyBossSpeech_GoldAssassin");
		spriteName = "textures/Portraits/Monster/Vampire";
		spriteNumber = 22541;
		spriteFlip = true;
		dropItem = new BanditHead();
		// racial effects
		Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(UndeadEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Multiplies the base result by 6, so 40 gives 240, and sets current health to match.
		healthMax = healthMax * 6;
		health = healthMax;
	}
}
