/*
 * Sea serpent with fixed 999 health and 10 damage that gives no experience, is bloodless and has a
 * blink effect.
 */
using UnityEngine;

public class SeaSerpent : EnemyBase {

    // -------------------------------------------------------------------------

    public SeaSerpent(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_SeaSerpent");
        spriteNumber = 4096 + 1024 + 4 + 1;
        hueShift = 0.75f;
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(BlinkEffect));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Replaces whatever base.SetupLife set, so the level does not affect health.
        HealthMax = 999;
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage is fixed at 10 at any level.
        damage = 10;
    }
}
