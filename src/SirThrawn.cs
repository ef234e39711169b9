/*
 * Tougher but weaker-hitting Vampire that drops nothing, with triple health and 65% damage on top
 * of the Vampire values.
 */
using UnityEngine;

public class SirThrawn : Vampire {

    // -------------------------------------------------------------------------
    
    public SirThrawn(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_SirThrawn");

        // Clears whatever drop the Vampire constructor set, since that constructor ran before this
        // body.
        dropItem = null;
    }

    // -------------------------------------------------------------------------
    
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 3.0f);
        Health = HealthMax;
    }

    // -------------------------------------------------------------------------
    
    protected override void SetupDamage() {
        base.SetupDamage();
        // Truncated, so 10 becomes 6.
        Damage = (int)(Damage * 0.65f);
    }

}
