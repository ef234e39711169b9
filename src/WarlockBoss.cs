/*
 * Warlock boss with a speech line, a warlock-head drop and magic damage, at double health and 150%
 * damage.
 */
using UnityEngine;

public class WarlockBoss : EnemyBoss {

    // -------------------------------------------------------------------------

    public WarlockBoss(int _level) : base(_level) {

        name = textManager.GetText("EnemyBossName_Warlock");
        speech = textManager.GetText("EnemyBossSpeech_Warlock");
        spriteNumber = 4096 + 1024 + 4;
        dropItem = new WarlockHead();
        Effects.AddEffect(typeof(MagicDamageEffect));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Plain integer doubling, so 30 becomes 60, and then Health is refilled.
        HealthMax = (HealthMax*2);
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Multiplied as a double and truncated, so 7 becomes 10.
        Damage = (int)(Damage*1.5);
    }
}
