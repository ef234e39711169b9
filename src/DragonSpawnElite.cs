/*
 * Defines an elite with poison and curse strikes, a magic resistance built with 50 and 75, and
 * 1.25 times base health.
 */
using UnityEngine;

public class DragonSpawnElite : EnemyBase
{
    public DragonSpawnElite(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_DragonSpawnElite");
        spriteNumber = (int)ESpriteIndex.DragonHeart;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 75));
        Effects.AddEffect(typeof(CurseStrikeEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Health is refilled after scaling, so the enemy starts at full.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}
