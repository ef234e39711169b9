/*
 * Defines a magic-damage enemy that trades hitting power for bulk. It has 1.5 times base health
 * and 0.65 times base damage.
 */
using UnityEngine;

public class EasyMonkMeat : EnemyBase
{
    public EasyMonkMeat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyMonkMeat");
        spriteNumber = (int)ESpriteIndex.MonkMeat;
        hueShift = 0.25f;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 20 becomes 13, and 10 becomes 6 because 6.5 is truncated.
        Damage = (int)(Damage * 0.65f);
    }
}
