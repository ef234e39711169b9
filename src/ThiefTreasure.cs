/*
 * Defines a chest enemy that strikes first, is bloodless, grants no experience, and has a magic
 * resistance built with 100 and 100. Its health and damage come from level alone.
 */
using UnityEngine;

public class ThiefTreasure : EnemyBase
{
    public ThiefTreasure(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_ThiefTreasure");
        spriteNumber = (int)ESpriteIndex.Chest;
        Effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100f, 100));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Level 4 gives 24 health.
        HealthMax = level * 6;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Level 4 gives 26 damage, and level 0 still gives 2.
        Damage = 6 * level + 2;
    }
}
