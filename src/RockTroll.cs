/*
 * Defines a cowardly, fast-regenerating troll with base stats and a knock-back effect built with
 * 50.
 */
using UnityEngine;

public class RockTroll : EnemyBase
{
    public RockTroll(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_RockTroll");
        spriteNumber = (int)ESpriteIndex.Troll;
        hueShift = 0.9f;
        // The instance is created first and then registered under its type.
        KnockBackEffect knock = new KnockBackEffect(Effects, 50);
        Effects.AddEffectInstance(typeof(KnockBackEffect), knock);
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
    }
}
