/*
 * Defines a poisonous serpent with a spawn effect given the CaveSerpentSmall type. It has 1.6
 * times base health and 0.7 times base damage.
 */
using UnityEngine;

public class CaveSerpent : EnemyBase
{
    public CaveSerpent(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_CaveSerpent");
        spriteNumber = (int)ESpriteIndex.Serpent;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffectInstance(typeof(SpawnEffect), new SpawnEffect(Effects, typeof(CaveSerpentSmall)));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 16, and 7 becomes 11 because 11.2 is truncated.
        HealthMax = (int)(HealthMax * 1.6f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 0.7f);
    }
}
