/*
 * Builds the dragon spawn boss with magic damage, a DragonSpawnHead drop and triple base health,
 * reset to full after scaling.
 */
using UnityEngine;
using StateEvent;

public class DragonSpawnBoss : EnemyBoss
{
	public DragonSpawnBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_DragonSpawn");
		speech = textManager.GetText("EnemyBossSpeech_DragonSpawn");
		
		spriteNumber = 8197;
		
		dropItem = new DragonSpawnHead();
		
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
