/*
 * Boss with a fixed, flipped monster portrait whose health and damage are fixed values whatever
 * its level.
 */
using UnityEngine;

public class Glenrick : EnemyBase {

    // -------------------------------------------------------------------------

    public Glenrick(int _level) : base(_level) {

        name = textManager.GetText("EnemyBossName_Glenrick");
        spriteName = "textures/Portraits/Monster/Glenrick";
        spriteNumber = 4096 + 8 + 4 + 2;
        spriteFlip = true;
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Overwrites whatever base.SetupLife set, so every Glenrick has 10 health.
        HealthMax = 10;
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage is likewise fixed at 9 regardless of level.
        Damage = 9;
    }
}
