/*
 * Defines the gold Thief boss, a goblin that drops a teddy quest item and retaliates against
 * magic.
 */
using UnityEngine;

public class GoldThiefBoss : EnemyBoss
{
	public GoldThiefBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldThief");
		speech = textManager.GetText("EnemyBossSpeech_GoldThief");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGoblin;
		dropItem = new ThiefQuestTeddyItem();
		// racial effects
        Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Sets fixed stats of 150 health and, in SetupDamage, 120 damage, replacing the base
		// values at every level.
		HealthMax = 150;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 120;
	}
}
