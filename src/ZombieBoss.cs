/*
 * Undead zombie boss with a speech line and a zombie-head drop, at four times base health.
 */
using UnityEngine;

public class ZombieBoss : EnemyBoss {

    // -------------------------------------------------------------------------

    public ZombieBoss(int _level) : base(_level) {

        name = textManager.GetText("EnemyBossName_Zombie");
        speech = textManager.GetText("EnemyBossSpeech_Zombie");
        spriteNumber = 4096 + 1024 + 1;
        dropItem = new ZombieHead();
        Effects.AddEffect(typeof(UndeadEffect));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // Integer multiplication, so 25 becomes 100, and Health is then set to the new maximum.
        HealthMax = (HealthMax*4);
        Health = HealthMax;
    }
}
