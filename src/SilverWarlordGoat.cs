/*
 * Defines an undead, first-striking goat, shown with the poison zombie name, that grants no
 * experience. It has little health and overwhelming damage.
 */
using UnityEngine;

public class SilverWarlordGoat : EnemyBase
{
    public SilverWarlordGoat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonZombie");
        spriteNumber = (int)ESpriteIndex.Goat;
        hueShift = 0.75f;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Five per level, so level 4 gives 20.
        HealthMax = 5 * level;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Fixed, regardless of level.
        Damage = 999;
    }
}
