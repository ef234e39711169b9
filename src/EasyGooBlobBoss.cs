/*
 * Defines the easy Goo Blob boss, a hue-shifted blob that drops a GooBlobHead. It resists physical
 * harm and has double base health, while damage stays as the base computes it.
 */
using UnityEngine;

public class EasyGooBlobBoss : EnemyBoss
{
	public EasyGooBlobBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyGooBlob");
		speech = textManager.GetText("EnemyBossSpeech_EasyGooBlob");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGooBlob;
		dropItem = new GooBlobHead();
        hueShift = 0.3f;
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
        
        // The product is truncated, so 45 becomes 90. Health follows so the boss starts full.
        this.HealthMax = (int)(HealthMax*2f);
        this.Health = HealthMax;
	}
}
