/*
 * Defines the Golem boss with the golem sprite, head drop and magic resistance. It has double base
 * health at base damage.
 */
using UnityEngine;

public class GolemBoss : EnemyBoss
{
	public GolemBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Golem");
		speech = textManager.GetText("EnemyBossSpeech_Golem");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGolem;
		dropItem = new GolemHead();
		// racial effects
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
