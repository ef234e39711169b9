/*
 * Enemy that gives no experience, carries a life-steal effect built with 0.99 and has 80% of base
 * health.
 */
using UnityEngine;

public class Hellboy : EnemyBase {
    
    public Hellboy(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Hellboy");
        spriteNumber = 8192 + 4;
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffectInstance(typeof(LifeStealEffect), new LifeStealEffect(Effects, 0.99f));

    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        // The double multiplication is truncated, so 12 becomes 9.
        HealthMax = (int)(HealthMax*0.8);
        Health = HealthMax;
    }

}
