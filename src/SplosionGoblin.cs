/*
 * Goblin-named enemy that strikes first, drops a keg of health and deals 20% more damage.
 */
using UnityEngine;

public class SplosionGoblin : EnemyBase {

    // -------------------------------------------------------------------------

    public SplosionGoblin(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Goblin");
        dropItem = new KegOHealthItem();
        spriteNumber = 4096 + 1024 + 2 + 1;
        effects.AddEffect(typeof(FirstStrikeEffect));
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        // Truncated, so 12 becomes 14.
        Damage = (int)(Damage*1.2f);
    }

}
