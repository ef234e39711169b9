/*
 * Defines a gorgon with first strike, a death gaze strike created with 1, and half of base health.
 */
using UnityEngine;

public class EasyWarlordGorgon : EnemyBase
{
    public EasyWarlordGorgon(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Gorgon");
        spriteNumber = (int)ESpriteIndex.SerpentHead;
        effects.AddEffect(typeof(FirstStrikeEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 9 becomes 4 because 4.5 is truncated.
        HealthMax = (int)(HealthMax * 0.5f);
        Health = HealthMax;
    }

}
