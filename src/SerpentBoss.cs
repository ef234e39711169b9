/*
 * Defines the Serpent boss with poison strikes and double base health. Unlike EasySerpentBoss, it
 * keeps base damage and adds no regeneration.
 */
using UnityEngine;

public class SerpentBoss : EnemyBoss
{
	public SerpentBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Serpent");
		speech = textManager.GetText("EnemyBossSpeech_Serpent");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemySnake;
		dropItem = new SerpentHead();
		// racial effects
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
}
