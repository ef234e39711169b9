/*
 * Changeling variant that gets a magic-resist effect and 70% of the base health.
 */
using UnityEngine;

public class Changeling02 : EnemyBase {

    // -------------------------------------------------------------------------

    public Changeling02(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Changeling");
        spriteNumber = 8192 + 4;
        hueShift = 0.75f;
        
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75.0f, 100));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Truncates toward zero, so 25 becomes 17, and health is then refilled to the new maximum.
        HealthMax = (int)(HealthMax*0.7f);
        Health = HealthMax;
    }
}
