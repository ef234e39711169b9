/*
 * Enemy with a pacifist effect wrapping a PenMageSubDungeonEvent created with this enemy, plus its
 * name, sprite and hue.
 */
using UnityEngine;

public class PenMageDragon : EnemyBase {

    // -------------------------------------------------------------------------

    public PenMageDragon(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_PenMageDragon");
        spriteNumber = 8192 + 4 + 1;
        hueShift = 0.4f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new PenMageSubDungeonEvent(this)));
    }
}
