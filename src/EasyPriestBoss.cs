/*
 * Defines the easy Priest boss with the warlock sprite and drop, magic damage and a death-gaze
 * strike effect. It has four times base health and 1.5 times base damage.
 */
using UnityEngine;

public class EasyPriestBoss : EnemyBoss
{
	public EasyPriestBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyPriest");
		speech = textManager.GetText("EnemyBossSpeech_EasyPriest");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWarlock;
		dropItem = new WarlockHead();
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 4;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A base Damage of 15 gives 22.5, truncated to 22.
		Damage = (int)(Damage * 1.5);
	}
}
