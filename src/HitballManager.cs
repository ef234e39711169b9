/*
 * Pacifist enemy whose pacifist effect wraps a hitball sub-dungeon event created with this enemy;
 * it sets only its name, sprite and that effect.
 */
using UnityEngine;

public class HitballManager : EnemyBase {

    // -------------------------------------------------------------------------

    public HitballManager(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_HitballManager");

        spriteNumber = 4096 + 1024 + 8 + 4 + 2;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new HitBallSubDungeonEvent(this)));

    }
    
}
