/*
 * Defines the Gorgon boss, which strikes first and adds mana-burn and death-gaze strike effects.
 * It has 1.2 times base health.
 */
using UnityEngine;

public class GorgonBoss : EnemyBoss
{
	public GorgonBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Gorgon");
		speech = textManager.GetText("EnemyBossSpeech_Gorgon");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGorgon;
		dropItem = new GorgonHead();
		// racial effects
		effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// A base of 50 gives 60, while a base of 42 gives 50.4, stored as 50.
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}
}
