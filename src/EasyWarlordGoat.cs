/*
 * Defines a goat with a magic resistance built with 25 and 100. It has half of base health and one
 * and a half times base damage.
 */
using UnityEngine;

public class EasyWarlordGoat : EnemyBase
{
    public EasyWarlordGoat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyWarlordGoat");
        spriteNumber = (int)ESpriteIndex.Goat;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));

    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 15.
        Damage = (int)(Damage * 1.5f);
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 5 becomes 2 because 2.5 is truncated.
        HealthMax = (int)(HealthMax * 0.5f);
        Health = HealthMax;
    }
}
