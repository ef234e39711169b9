/*
 * Pacifist enemy whose pacifist effect carries a Marwood event created with this enemy, plus its
 * own name, sprite and hue.
 */
using UnityEngine;

public class Marwood : EnemyBase {

    // -------------------------------------------------------------------------

    public Marwood(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Marwood");
        spriteNumber = 8192 + 2;
        hueShift = 0.5f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new MarwoodEvent(this)));
    }
}
