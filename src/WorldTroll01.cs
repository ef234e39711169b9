/*
 * Cowardly, bloodless troll that gives no experience and has fixed 999 health and 4 damage at any
 * level.
 */
using UnityEngine;

public class WorldTroll01 : EnemyBase {
    
    // -------------------------------------------------------------------------

    public WorldTroll01(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_WorldTroll01");
        spriteNumber = 8192 + 2;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Overrides the value from base.SetupLife, then refills Health to match.
        HealthMax = 999;
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage is fixed and does not depend on level.
        Damage = 4;
    }
}
