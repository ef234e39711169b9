/*
 * Defines a guardian with a magic resistance built with 100 and 100 and a fixed six health.
 */
using UnityEngine;

public class GlowingGuardianGuardian : EnemyBase
{
    public GlowingGuardianGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GlowingGuardianGuardian");
        spriteNumber = (int)ESpriteIndex.Warlock;
        hueShift = 0.25f;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
    }
    protected override void SetupLife()
    {
        // This method does not call base.SetupLife, so the base life setup is skipped and level
        // has no effect.
        Health = 6;
        HealthMax = 6;
    }
}
