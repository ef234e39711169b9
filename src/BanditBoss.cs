/*
 * Builds the bandit boss, which drops a BanditHead and strikes with mana burn, poison and curse
 * effects, at 150% of base health and 70% of base damage.
 */
using UnityEngine;
using StateEvent;

public class BanditBoss : EnemyBoss
{
	public BanditBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Bandit");
		speech = textManager.GetText("EnemyBossSpeech_Bandit");
		
		spriteNumber = 5134;
		
		dropItem = new BanditHead();
		
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// Health is reset after scaling so the boss starts at full: base 40 gives 60 of 60.
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage = (int)(Damage * 0.7);
	}
}
