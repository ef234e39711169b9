/*
 * Defines the Meat Man boss with no added effects. It has six times base health and 65% of base
 * damage, both truncated to int.
 */
using UnityEngine;

public class MeatManBoss : EnemyBoss
{
	public MeatManBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_MeatMan");
		speech = textManager.GetText("EnemyBossSpeech_MeatMan");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMeatMan;
		dropItem = new MeatManHead();
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 6f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * .65f);
	}
}
