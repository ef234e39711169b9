/*
 * Defines a magic-damage warlock with a death gaze strike created with 1 and 1.35 times base
 * damage.
 */
using UnityEngine;

public class EasyPriestWarlock : EnemyBase
{
    public EasyPriestWarlock(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyPriestWarlock");
        spriteNumber = (int)ESpriteIndex.Warlock;
        Effects.AddEffect(typeof(MagicDamageEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1));
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 13 because 13.5 is truncated.
        Damage = (int)(Damage * 1.35);
    }
}
