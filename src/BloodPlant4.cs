/*
 * Builds a blood-plant variant set apart by its name key, sprite number and hue, with magic
 * resistance and the no-experience and bloodless effects.
 */
using UnityEngine;

public class BloodPlant4 : BloodPlantBase {
	
	// -------------------------------------------------------------------------
	
	public BloodPlant4( int _level ) : base( _level ) {
		
		name = textManager.GetText("EnemyName_BloodPlant4");
		spriteNumber = 4096 + 1024 + 8 + 1;
        hueShift = 0.92f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
	}
}
