/*
 * Defines the small serpent that EasyBloodMageSerpent spawns. It has half of base health, no
 * experience reward, and damage of three per level.
 */
using UnityEngine;

public class EasyBloodMageSerpentSmall : EnemyBase
{
    public EasyBloodMageSerpentSmall(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_BloodMageSerpentSmall");
        spriteNumber = (int)ESpriteIndex.Serpent;
        hueShift = 0.8f;
        Effects.AddEffect(typeof(NoExperienceEffect));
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
        // Ignores the base damage entirely, so level 4 gives 12.
        Damage = level * 3;
    }
}
