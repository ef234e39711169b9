/*
 * Djinn enemy that deals magic damage and retaliates with magic, with 10% extra health.
 */
using UnityEngine;

public class Djinn : EnemyBase {

    // -------------------------------------------------------------------------

    public Djinn(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Djinn");
        spriteNumber = 8193 + 2;

        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Multiplied as a double and truncated, so 25 becomes 27, and then Health is refilled.
        HealthMax = (int)(HealthMax*1.1);
        Health = HealthMax;
    }

}
