/*
 * Configures a blood-plant enemy variant that differs from the others only in its name key, sprite
 * number and hue, and carries the same three effects.
 */
using UnityEngine;

public class BloodPlant2 : BloodPlantBase {
	
	// -------------------------------------------------------------------------
	
	public BloodPlant2( int _level ) : base( _level ) {
		
		name = textManager.GetText("EnemyName_BloodPlant2");
		spriteNumber = 4096 + 1024 + 8 + 2 + 1;
        hueShift = 0.66f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }
}
