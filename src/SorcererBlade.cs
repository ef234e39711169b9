/*
 * Defines a flipped, blinking blade that gets one death protection per level. It has 0.8 times
 * base health and 1.2 times base damage.
 */
using UnityEngine;

public class SorcererBlade : EnemyBase
{
    public SorcererBlade(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_SorcererBlade");
        spriteNumber = (int)ESpriteIndex.IcebladeStatue;
        spriteFlip = true;
        Effects.AddEffect(typeof(BlinkEffect));
        // Calls AddEffect once per level: level 3 makes three calls, and level 0 or below makes
        // none.
        for (int i = 0; i < _level; i++)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 8, and 9 becomes 7.
        HealthMax = (int)(HealthMax * 0.8);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.2f);
    }
}
