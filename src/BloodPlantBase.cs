/*
 * Shared parent of the blood-plant variants, derived from PlantBase, which sets a default name,
 * sprite and hue and adds magic resistance plus the no-experience and bloodless effects.
 */
using UnityEngine;

public class BloodPlantBase : PlantBase {
	
	// -------------------------------------------------------------------------
	
	public BloodPlantBase( int _level ) : base( _level ) {
        name = textManager.GetText("EnemyName_BloodPlant1");
        spriteNumber = (4096 + 1024 + 4 + 2 + 1);
        hueShift = 0.75f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
	}
}
