/*
 * Bandit-named enemy with a pacifist effect whose VenusFillerEvent is created with null instead of
 * this enemy.
 */
using UnityEngine;

public class VenusPatrol : EnemyBase {
    
    public VenusPatrol(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_GoldThiefBandit");
        spriteNumber = 8192 + 4 + 2 + 1;
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new VenusFillerEvent(null)));

    }

}
