/*
 * Defines a fast-regenerating troll, shown with the ice troll name, with five times base health.
 */
using UnityEngine;

public class EasyAssassinTroll : EnemyBase
{
    public EasyAssassinTroll(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_IceTroll");
        spriteNumber = (int)ESpriteIndex.Troll;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(FastRegenEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 12 becomes 60.
        HealthMax = (int)(HealthMax * 5f);
        Health = HealthMax;
    }
}
