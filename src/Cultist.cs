/*
 * Weak cultist enemy that is cowardly and carries a revive effect holding a Zombie spawn event,
 * with life and damage cut to 80%.
 */
using UnityEngine;

public class Cultist : EnemyBase {

    // -------------------------------------------------------------------------

    public Cultist(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Cultist");
        spriteNumber = 4096 + 1024 + 4;
        hueShift = 0.75f;
        Effects.AddEffect(typeof(CowardlyEffect));
        // The zombie is one level below the cultist but never under 1, so a level-1 and a level-2
        // cultist both give a level-1 zombie.
        int spawnLevel = _level-1;
        if ( spawnLevel < 1 )
            spawnLevel = 1;
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(Zombie), spawnLevel, null, new GridPos(), null)));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax*0.8f);
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        Damage = (int)(Damage*0.8f);
    }

}
