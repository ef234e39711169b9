/*
 * Defines an armour enemy with no effects whose level is inverted.
 */
using UnityEngine;

public class SilverThiefArmour : EnemyBase
{
    /// <summary>
    /// Level 3 becomes 7, and level 10 becomes 0.
    /// </summary>
    public SilverThiefArmour(int _level) : base(10 - _level)
    {
        name = textManager.GetText("EnemyName_SilverThiefArmour");
        spriteNumber = (int)ESpriteIndex.ArmourStatue;
    }
}
