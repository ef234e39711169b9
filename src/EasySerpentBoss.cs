/*
 * Defines the easy Serpent boss, which poisons on strike, regenerates fast and drops a
 * SerpentHead. It trades half base damage for double base health.
 */
using UnityEngine;

public class EasySerpentBoss : EnemyBoss
{
	public EasySerpentBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasySerpent");
		speech = textManager.GetText("EnemyBossSpeech_EasySerpent");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemySnake;
		dropItem = new SerpentHead();
		// racial effects
		Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A base Damage of 9 gives 4.5, stored as 4.
		Damage = (int)(Damage * .5f);
	}
}
