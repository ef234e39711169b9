/*
 * Defines the easy Monk boss, drawn as the meat man enemy with its head as the drop. It has no
 * extra effects, five times base health and 65% of base damage.
 */
using UnityEngine;

public class EasyMonkBoss : EnemyBoss
{
	public EasyMonkBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyMonk");
		speech = textManager.GetText("EnemyBossSpeech_EasyMonk");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMeatMan;
		dropItem = new MeatManHead();
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 5f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * .65f);
	}
}
