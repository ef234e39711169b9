/*
 * Builds an enemy that deals magic damage, with health cut to 55% and damage raised to 160% of the
 * base values.
 */
using UnityEngine;
using StateEvent;

public class AnimatedArmour : EnemyBase
{
	public AnimatedArmour (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_AnimatedArmour");
		
		spriteNumber = 8199;
		
		Effects.AddEffect(typeof(MagicDamageEffect));
		
		// One DeathProtectionEffect per level: level 3 adds three, level 0 adds none.
		for (int i = 0; i < _level; ++ i)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// The int cast truncates: base 99 gives 54.45, stored as 54, and Health is then reset to
		// that full value.
		HealthMax = (int)(HealthMax * 0.55f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage ();

		Damage = (int)(Damage * 1.6f);
	}
}
