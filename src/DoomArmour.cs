/*
 * Fragile armour enemy that stacks one death-protection effect per level and has a berserker
 * effect built with 0.5, at 65% of base health.
 */
using UnityEngine;

public class DoomArmour : EnemyBase {
    
    // -------------------------------------------------------------------------

    public DoomArmour(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_DoomArmour");
        spriteNumber = 8192 + 4 + 2 + 1;
        hueShift = 0.9f;
        for ( int i = 0; i < _level; ++i ) {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Truncated, so 10 becomes 6, and Health is refilled to the new maximum.
        HealthMax = (int)(HealthMax*0.65f);
        Health = HealthMax;
    }

}
