/*
 * Defines a boss with one point of health, a physical resistance built with 100 and 100, a curse
 * strike, and no experience reward.
 */
using UnityEngine;

public class AvatarStatue : EnemyBase
{
    public AvatarStatue(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_AvatarStatue");
        spriteNumber = (int)ESpriteIndex.ArmourStatue;
        hueShift = 0.5f;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(CurseStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Replaces the base maximum outright, so level has no effect on health.
        HealthMax = 1;
        Health = HealthMax;
    }
}
