/*
 * Defines the plain serpent, which adds a poison strike to base stats.
 */
using UnityEngine;

public class Serpent : EnemyBase
{
    public Serpent(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Serpent");
        spriteNumber = (int)ESpriteIndex.Serpent;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }
}
