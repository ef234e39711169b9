/*
 * Defines an armour enemy with corrosion, weakening strikes, and no experience reward. It has
 * double base health and damage fixed at 1.
 */
using UnityEngine;

public class GoldRogueArmour : EnemyBase
{
    public GoldRogueArmour(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GoldRogueArmour");
        spriteNumber = (int)ESpriteIndex.ArmourStatue;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(WeakenStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 7 becomes 14.
        HealthMax = (int)(HealthMax * 2f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Overwrites the base damage, so level no longer matters.
        Damage = 1;
    }
}
