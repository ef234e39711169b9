/*
 * Defines an undead, life-stealing, blinking shade with a physical resistance built with 30 and
 * 100 and three quarters of base health.
 */
using UnityEngine;

public class Shade : EnemyBase
{
    public Shade(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Shade");
        spriteNumber = (int)ESpriteIndex.Shade;
        // Adds to the existing hue shift instead of replacing it.
        hueShift += 0.5f;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
        Effects.AddEffect(typeof(BlinkEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 30, 100));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 7 because 7.5 is truncated.
        HealthMax = (int)(HealthMax * 0.75);
        Health = HealthMax;
    }
}
