/*
 * Defines a magic-damage warlock with 1.35 times base damage.
 */
using UnityEngine;

public class EasyBerserkerWarlock : EnemyBase
{
    public EasyBerserkerWarlock(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyBerserkerWarlock");
        spriteNumber = (int)ESpriteIndex.Warlock;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The factor is a double literal: 20 becomes 27, and 3 becomes 4 because 4.05 is
        // truncated.
        Damage = (int)(Damage * 1.35);
    }
}
