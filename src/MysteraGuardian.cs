/*
 * Defines a guardian with a physical resistance built with 100 and 100 and magic retaliation. Its
 * health and damage are fixed at 999 each, regardless of level.
 */
using UnityEngine;

public class MysteraGuardian : EnemyBase
{
    public MysteraGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_MysteraGuardian");
        spriteNumber = (int)ESpriteIndex.DragonHeart;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 999;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 999;
    }
}
