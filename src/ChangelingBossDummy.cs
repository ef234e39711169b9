/*
 * Builds a Changeling boss variant with the same name, speech and DjinnHead drop but a fixed
 * sprite, first strike, a DeathGazeStrikeEffect made with the value 1.0, and 120% of base health.
 */
using UnityEngine;
using StateEvent;

public class ChangelingBossDummy : EnemyBoss
{
	public ChangelingBossDummy(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Changeling");
		speech = textManager.GetText("EnemyBossSpeech_Changeling");
		
		spriteNumber = 5132;
		
		dropItem = new DjinnHead();

		effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1.0f));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}
}
