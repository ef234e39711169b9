/*
 * Defines a berserker that keeps the base life and damage and carries a berserker effect created
 * with 0.5.
 */
using UnityEngine;

public class BerserkerEnemy : EnemyBase
{
    public BerserkerEnemy(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Berserker");
        spriteNumber = (int)ESpriteIndex.BerserkerHead;
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Multiplying by 1 leaves the base maximum unchanged, and the next line refills current
        // health to it.
        HealthMax = HealthMax * 1;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = Damage * 1;
    }
}
