/*
 * Defines the easy Thief boss, which strikes first and has fixed stats.
 */
using UnityEngine;

public class EasyThiefBoss : EnemyBoss
{
	public EasyThiefBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyThief");
		speech = textManager.GetText("EnemyBossSpeech_EasyThief");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyBandit;
		dropItem = new BanditHead();
        Effects.AddEffect(typeof(FirstStrikeEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Replaces whatever base.SetupLife computed, so health is 40 at every level. SetupDamage
		// below likewise fixes Damage at 100.
		HealthMax = 40;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 100;
	}
}
