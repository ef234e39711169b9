/*
 * Defines the first avatar form, which strikes first and holds a revive effect whose spawn event
 * names TikkiTooki02.
 */
using UnityEngine;

public class TikkiTooki01 : EnemyBase
{
    public TikkiTooki01(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");
        spriteNumber = (int)ESpriteIndex.BaseAvatar;
        effects.AddEffect(typeof(FirstStrikeEffect));
        // The player's level is read here at construction, so GameManager.player must already
        // exist.
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(TikkiTooki02), GameManager.player.Level, null, new GridPos(), null)));
    }
}
