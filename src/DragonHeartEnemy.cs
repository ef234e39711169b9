/*
 * Defines a magic-damage enemy that grants no experience and has a quarter more than base health.
 */
using UnityEngine;

public class DragonHeartEnemy : EnemyBase
{
    public DragonHeartEnemy(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_DragonHeart");
        spriteNumber = (int)ESpriteIndex.DragonHeart;
        hueShift = 0.83f;
        Effects.AddEffect(typeof(MagicDamageEffect));

        effects.AddEffect(typeof(NoExperienceEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 9 becomes 11 because 11.25 is truncated.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}
