/*
 * Undead enemy with a pacifist effect wrapping a bank sub-dungeon event created with this enemy.
 */
using UnityEngine;

public class Volschenk : EnemyBase {

    // -------------------------------------------------------------------------

    public Volschenk(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Volschenk");
        spriteNumber = 4096 + 1024 + 4 + 2;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new BankSubDungeonEvent(this)));
        Effects.AddEffect(typeof(UndeadEffect));

    }

}
