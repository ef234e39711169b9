/*
 * Defines an undead zombie with base damage and one and a half times base health.
 */
using UnityEngine;

public class EasyBerserkerZombie : EnemyBase
{
    public EasyBerserkerZombie(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyBerserkerZombie");
        spriteNumber = (int)ESpriteIndex.Zombie;
        Effects.AddEffect(typeof(UndeadEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 7 becomes 10 because 10.5 is truncated.
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
}
