/*
 * Builds a blood-plant variant whose name, sprite and hue replace the base class values, because
 * the base constructor runs before this body.
 */
using UnityEngine;

public class BloodPlant5 : BloodPlantBase {
	
	// -------------------------------------------------------------------------
	
	public BloodPlant5( int _level ) : base( _level ) {
		
		name = textManager.GetText("EnemyName_BloodPlant5");
		spriteNumber = 4096 + 1024 + 8 + 2;
        hueShift = 0.50f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
	}
}
