/*
 * Defines the small serpent that CaveSerpent spawns. It has half of base health, first strike, no
 * experience reward, no blood, and damage taken from level alone.
 */
using UnityEngine;

public class CaveSerpentSmall : EnemyBase
{
    public CaveSerpentSmall(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_CaveSerpentSmall");
        spriteNumber = (int)ESpriteIndex.Serpent;
        hueShift = 0.25f;
        Effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.5f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Discards the base damage and uses three per level, so level 5 gives 15 and level 0 gives
        // 0.
        Damage = level * 3;
    }
}
