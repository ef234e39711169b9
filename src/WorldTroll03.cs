/*
 * World troll with its own name key that is cowardly, bloodless and gives no experience, with
 * fixed 999 health and 4 damage.
 */
using UnityEngine;

public class WorldTroll03 : EnemyBase {
    
    // -------------------------------------------------------------------------

    public WorldTroll03(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_WorldTroll03");
        spriteNumber = 8192 + 2;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Ignores the level-based base value; Health is set equal to the fixed maximum.
        HealthMax = 999;
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Damage is fixed at 4, regardless of level.
        Damage = 4;
    }
}
