/*
 * Druid enemy with one death-protection effect and magic damage, offset by health and damage that
 * are both cut to 80%.
 */
using UnityEngine;

public class Druid : EnemyBase {

    // -------------------------------------------------------------------------

    // Basic properties

    public Druid(int _level) : base(_level) {
        name = textManager.GetText("EnemyName_Druid");
        spriteNumber = 5124;
        hueShift = 0.34f;

        Effects.AddEffect(typeof(DeathProtectionEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Truncated, so 12 becomes 9, and Health is refilled to the new maximum.
        HealthMax = (int)(HealthMax * 0.8f);
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage uses the same 0.8 factor, so 12 also becomes 9.
        Damage = (int)(Damage * 0.8f);
    }

}
