/*
 * Defines a guardian shown with the imp name that blinks, is bloodless, and grants no experience.
 * It has a fixed 999 health and half of base damage.
 */
using UnityEngine;

public class JehoraGuardian : EnemyBase
{
    public JehoraGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Imp");
        spriteNumber = (int)ESpriteIndex.ImpHead;
        Effects.AddEffect(typeof(BlinkEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 999;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 9 becomes 4 because 4.5 is truncated.
        Damage = (int)(Damage * 0.5f);
    }
}
