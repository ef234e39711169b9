/*
 * Defines an undead zombie with one and a half times base health and 0.85 times base damage.
 */
using UnityEngine;

public class FrozenZombie : EnemyBase
{
    public FrozenZombie(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_FrozenZombie");
        spriteNumber = (int)ESpriteIndex.Zombie;
        hueShift = 0.25f;
        Effects.AddEffect(typeof(UndeadEffect));
        
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 15.
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 8 because 8.5 is truncated.
        Damage = (int)(Damage * 0.85);
    }
}
