/*
 * Warlock-named enemy with a pacifist effect wrapping a SplosionSubEvent for this enemy; it gives
 * no experience and deals magic damage.
 */
using UnityEngine;

public class SplosionWizard : EnemyBase {

    // -------------------------------------------------------------------------

    public SplosionWizard(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Warlock");
        spriteNumber = 5124;
        hueShift = 0.66f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SplosionSubEvent(this)));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
}
