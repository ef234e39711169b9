/*
 * Configures a blood-plant enemy on top of BloodPlantBase, giving it its own name, sprite and hue,
 * and adding magic resistance plus the no-experience and bloodless effects.
 */
using UnityEngine;

public class BloodPlant1 : BloodPlantBase {

    // -------------------------------------------------------------------------

    public BloodPlant1( int _level ) : base( _level ) {

        name = textManager.GetText("EnemyName_BloodPlant1");
        spriteNumber = 4096 + 1024 + 4 + 2 + 1;
        hueShift = 0.75f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100.0f, 100));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }
}
