/*
 * Defines a serpent with base stats, a poison strike, and first strike.
 */
using UnityEngine;

public class FirstStrikeSerpent : EnemyBase
{
    public FirstStrikeSerpent(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Serpent");
        spriteNumber = (int)ESpriteIndex.Serpent;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
