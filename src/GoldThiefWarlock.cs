/*
 * Defines a warlock with base stats and three strike effects: poison, mana burn, and first strike.
 */
using UnityEngine;

public class GoldThiefWarlock : EnemyBase
{
    public GoldThiefWarlock(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GoldThiefWarlock");
        spriteNumber = (int)ESpriteIndex.Warlock;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
