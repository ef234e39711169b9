/*
 * Builds a bandit boss that matches EasyBanditBoss01 except for its name and speech text keys:
 * mana burn and poison strikes, a BanditHead drop, and 70% damage.
 */
using UnityEngine;
using StateEvent;

public class EasyBanditBoss02 : EnemyBoss
{
	public EasyBanditBoss02 (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyBandit02");
		speech = textManager.GetText("EnemyBossSpeech_EasyBandit02");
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
