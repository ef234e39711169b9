/*
 * Builds the druid boss: blink, magic damage and a PlantBoonEffect made with the value 10, a
 * DruidHead drop, triple health, and a sprite drawn with a 0.34 hue shift.
 */
using UnityEngine;
using StateEvent;

public class DruidBoss : EnemyBoss
{
	public DruidBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Druid");
		speech = textManager.GetText("EnemyBossSpeech_Druid");
		
		spriteNumber = 5124;
		hueShift = 0.34f;
		
		dropItem = new DruidHead();
		
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(Effects, 10));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
