/*
 * Defines a guardian with a magic resistance built with 100 and 100, death protection, and no
 * experience reward. It has 1.5 times base health and 0.75 times base damage.
 */
using UnityEngine;

public class TaurogGuardian : EnemyBase
{
    public TaurogGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_TaurogGuardian");
        spriteNumber = (int)ESpriteIndex.BaseHead;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(DeathProtectionEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 9 becomes 13 because 13.5 is truncated.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 7 because 7.5 is truncated.
        Damage = (int)(Damage * 0.75f);
    }
}
