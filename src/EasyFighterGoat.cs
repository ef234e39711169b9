/*
 * Defines a plain goat with no effects and nine tenths of base health.
 */
using UnityEngine;

public class EasyFighterGoat : EnemyBase
{
    public EasyFighterGoat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Goat");
        spriteNumber = (int)ESpriteIndex.Goat;
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 10 becomes 9, and 5 becomes 4.
        HealthMax = (int)(HealthMax * 0.9f);
        Health = HealthMax;
    }

}
