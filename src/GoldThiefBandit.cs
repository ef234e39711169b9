/*
 * Defines a bandit with base stats and a weakening strike.
 */
using UnityEngine;

public class GoldThiefBandit : EnemyBase
{
    public GoldThiefBandit(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GoldThiefBandit");
        spriteNumber = (int)ESpriteIndex.BerserkerHead;
        Effects.AddEffect(typeof(WeakenStrikeEffect));
    }
}
