/*
 * Defines a serpent with a spawn effect given the EasyBloodMageSerpentSmall type. It has 1.6 times
 * base health and 0.7 times base damage, both truncated.
 */
using UnityEngine;

public class EasyBloodMageSerpent : EnemyBase
{
    public EasyBloodMageSerpent(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_BloodMageSerpent");
        spriteNumber = (int)ESpriteIndex.Serpent;
        hueShift = 0.89f;
        Effects.AddEffectInstance(typeof(SpawnEffect), new SpawnEffect(Effects, typeof(EasyBloodMageSerpentSmall)));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.6f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 7, and 1 becomes 0.
        Damage = (int)(Damage * 0.7f);
    }
}
