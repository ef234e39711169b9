/*
 * Defines the second avatar form, with magic retaliation and a revive effect whose spawn event
 * names TikkiTooki03.
 */
using UnityEngine;

public class TikkiTooki02 : EnemyBase
{
    public TikkiTooki02(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");
        spriteNumber = (int)ESpriteIndex.WarlordAvatar;
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        // As in the first form, the player's level is captured when this enemy is built.
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(TikkiTooki03), GameManager.player.Level, null, new GridPos(), null)));
    }
}
