/*
 * Defines an armour enemy with base stats and a corrosive effect, using the silver armour name
 * key.
 */
using UnityEngine;

public class GoldThiefArmour : EnemyBase
{

    public GoldThiefArmour(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_SilverThiefArmour");
        spriteNumber = (int)ESpriteIndex.ArmourStatue;
        Effects.AddEffect(typeof(CorrosiveEffect));
    }
}
