/*
 * Troll enemy that trades damage for health: it is cowardly and fast-regenerating, with 140% life
 * and 85% damage.
 */
using UnityEngine;

public class DesertTroll : EnemyBase {

    // -------------------------------------------------------------------------

    public DesertTroll(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_DesertTroll");
        spriteNumber = 8192 + 2;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // For example, 12 becomes 16 after truncating 16.8, and Health is refilled so the troll
        // starts at full life.
        HealthMax = (int)(HealthMax*1.4f);
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Truncated, so 10 damage becomes 8.
        Damage = (int)(Damage*0.85f);
    }
}
