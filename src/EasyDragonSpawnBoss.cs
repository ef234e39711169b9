/*
 * Builds a dragon spawn boss with more health and less hitting power: 350% of base health and 65%
 * of base damage, so 20 and 10 become 70 and 6.
 */
using UnityEngine;
using StateEvent;

public class EasyDragonSpawnBoss : EnemyBoss
{
	public EasyDragonSpawnBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyDragonSpawn");
		speech = textManager.GetText("EnemyBossSpeech_EasyDragonSpawn");
		
		spriteNumber = 8197;
		
		dropItem = new DragonSpawnHead();
		
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 3.5f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage = (int)(Damage * 0.65);
	}
}
