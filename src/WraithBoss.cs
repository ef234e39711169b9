/*
 * Undead wraith boss with a speech line, a wraith-head drop, mana-burn strikes, magic damage and a
 * physical-resist effect built with 59 and 100, at 150% health.
 */
using UnityEngine;

public class WraithBoss : EnemyBoss {

    // -------------------------------------------------------------------------

    public WraithBoss(int _level) : base(_level) {

        name = textManager.GetText("EnemyBossName_Wraith");
        speech = textManager.GetText("EnemyBossSpeech_Wraith");
        spriteNumber = 8192 + 4 + 2;
        dropItem = new WraithHead();
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 59.0f, 100));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Multiplied as a double and truncated, so 15 becomes 22, and Health is refilled.
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
}
