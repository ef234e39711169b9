/*
 * Defines a bandit that drops a thief charm, with health and damage computed from level alone.
 */
using UnityEngine;

public class EasyThiefBandit : EnemyBase
{
    public EasyThiefBandit(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyThiefBandit");
        spriteNumber = (int)ESpriteIndex.BerserkerHead;
        dropItem = new ThiefCharmItem();
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // This equals six per level, so level 3 gives 18.
        HealthMax = 5 * level + level;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Level 3 gives 21.
        Damage = 7 * level;
    }
}
