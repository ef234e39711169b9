/*
 * Builds the boss form of the animated armour: magic damage, ten DeathProtectionEffects whatever
 * the level, an AnimatedArmourHead drop, and 70% of base damage.
 */
using UnityEngine;
using StateEvent;

public class AnimatedArmourBoss : EnemyBoss
{
	public AnimatedArmourBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_AnimatedArmour");
		speech = textManager.GetText("EnemyBossSpeech_AnimatedArmour");
		
		spriteNumber = 8199;
		
		dropItem = new AnimatedArmourHead();
		
		Effects.AddEffect(typeof(MagicDamageEffect));
		
		for (int i = 0; i < 10; ++ i)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupDamage()
	{
		base.SetupDamage ();
		
		Damage = (int)(Damage * 0.7f);
	}
}
