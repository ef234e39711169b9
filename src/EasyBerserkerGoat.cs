/*
 * Defines a goat with a magic resistance built with 25 and 100 and three quarters of base health.
 */
using UnityEngine;

public class EasyBerserkerGoat : EnemyBase
{
    public EasyBerserkerGoat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyBerserkerGoat");
        spriteNumber = (int)ESpriteIndex.Goat;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 7 because 7.5 is truncated.
        HealthMax = (int)(HealthMax * 0.75f);
        Health = HealthMax;
    }
}
