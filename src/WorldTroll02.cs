/*
 * Troll identical in stats and effects to the other world trolls, differing only in its name key:
 * cowardly, bloodless and giving no experience.
 */
using UnityEngine;

public class WorldTroll02 : EnemyBase {
    
    // -------------------------------------------------------------------------

    public WorldTroll02(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_WorldTroll02");
        spriteNumber = 8192 + 2;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Replaces the base value with 999 whatever the level, and Health is refilled to that
        // maximum.
        HealthMax = 999;
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage is also fixed, at 4.
        Damage = 4;
    }
}
