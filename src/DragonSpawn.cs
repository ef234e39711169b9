/*
 * Dragon-spawn enemy that deals magic damage and has 125% of base health.
 */
using UnityEngine;

public class DragonSpawn : EnemyBase {

    // -------------------------------------------------------------------------

    public DragonSpawn(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_DragonSpawn");
        spriteNumber = 8192 + 4 + 1;

        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // For example, 10 becomes 12 after truncating 12.5, and Health is refilled to match.
        HealthMax = (int)(HealthMax*1.25f);
        Health = HealthMax;
    }

}
