/*
 * Enemy with no drop and a pacifist effect wrapping a SplosionEvent created with this enemy; it
 * gives no experience and deals magic damage.
 */
using UnityEngine;

public class XiaNaphryz : EnemyBase {
    
    // -------------------------------------------------------------------------

    public XiaNaphryz(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_XiaNaphryz");
        dropItem = null;
        spriteNumber = 5124;
        hueShift = 0.34f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SplosionEvent(this)));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

}
