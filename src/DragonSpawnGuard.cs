/*
 * Defines a guard with magic damage, mana burn and curse strikes, and a physical resistance built
 * with 50 and 75. It has a quarter more than base health.
 */
using UnityEngine;

public class DragonSpawnGuard : EnemyBase
{
    public DragonSpawnGuard(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_DragonSpawnGuard");
        spriteNumber = (int)ESpriteIndex.DragonHeart;
        hueShift = 0.8f;
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 75));
        Effects.AddEffect(typeof(CurseStrikeEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 20 becomes 25, and 3 stays 3 because 3.75 is truncated.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}
