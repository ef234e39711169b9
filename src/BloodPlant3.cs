/*
 * Builds another blood-plant variant with its own name, sprite and hue.
 */
using UnityEngine;

public class BloodPlant3 : BloodPlantBase {
	
	// -------------------------------------------------------------------------
	
	public BloodPlant3( int _level ) : base( _level ) {
		
		// The base constructor has already run, so these assignments overwrite the BloodPlantBase
		// values.
		name = textManager.GetText("EnemyName_BloodPlant3");
		spriteNumber = 4096 + 1024 + 8;
		hueShift = 0.23f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
	}
}
