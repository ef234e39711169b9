/*
 * Defines a guardian with base stats, a physical resistance built with 50 and 100, magic
 * retaliation, and no experience reward.
 */
using UnityEngine;

public class EarthmotherGuardian : EnemyBase
{
    public EarthmotherGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EarthmotherGuardian");
        spriteNumber = (int)ESpriteIndex.Warlock;
        hueShift = 0.34f;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
