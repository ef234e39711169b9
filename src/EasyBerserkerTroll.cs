/*
 * Defines a cowardly, fast-regenerating troll with 1.4 times base health and 0.85 times base
 * damage, both truncated.
 */
using UnityEngine;

public class EasyBerserkerTroll : EnemyBase
{
    public EasyBerserkerTroll(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyBerserkerTroll");
        spriteNumber = (int)ESpriteIndex.Troll;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 14.
        HealthMax = (int)(HealthMax * 1.4f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 8 because 8.5 is truncated.
        Damage = (int)(Damage * 0.85f);
    }
}
