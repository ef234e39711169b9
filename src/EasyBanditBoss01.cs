/*
 * Builds a lighter bandit boss: a BanditHead drop, mana burn and poison strikes but no curse, and
 * 70% of base damage, with base health left unchanged.
 */
using UnityEngine;
using StateEvent;

public class EasyBanditBoss01 : EnemyBoss
{
	public EasyBanditBoss01 (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyBandit01");
		speech = textManager.GetText("EnemyBossSpeech_EasyBandit01");
		spriteNumber = 5134;
		dropItem = new BanditHead();
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage = (int)(Damage * 0.7);
	}
}
