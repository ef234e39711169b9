/*
 * Defines the Goat boss with the goat sprite, head drop and magic resistance. It keeps base health
 * and deals triple base damage.
 */
using UnityEngine;

public class GoatBoss : EnemyBoss
{
	public GoatBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Goat");
		speech = textManager.GetText("EnemyBossSpeech_Goat");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGoat;
		dropItem = new GoatHead();
		// racial effects
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 75));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// An integer multiply, so 20 becomes 60.
		Damage = Damage * 3;
	}
}
