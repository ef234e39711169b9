/*
 * Defines the Goo Blob boss, with no hue shift and a higher physical resist value than
 * EasyGooBlobBoss. It has the same doubled health.
 */
using UnityEngine;

public class GooBlobBoss : EnemyBoss
{
	public GooBlobBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GooBlob");
		speech = textManager.GetText("EnemyBossSpeech_GooBlob");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGooBlob;
		dropItem = new GooBlobHead();
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
