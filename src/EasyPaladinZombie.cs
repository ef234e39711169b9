/*
 * Defines an undead zombie with a poison strike and a quarter more than base health.
 */
using UnityEngine;

public class EasyPaladinZombie : EnemyBase
{
    public EasyPaladinZombie(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyPaladinZombie");
        spriteNumber = (int)ESpriteIndex.Zombie;
        hueShift = 0.75f;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 12 because 12.5 is truncated.
        HealthMax = (int)(HealthMax * 1.25);
        Health = HealthMax;
    }
}
