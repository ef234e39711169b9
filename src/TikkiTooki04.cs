/*
 * Middle stage: a death-protected, hue-shifted form whose ReviveEffect spawns a TikkiTooki05 at
 * the player's level, read at construction.
 */
using UnityEngine;

public class TikkiTooki04 : EnemyBase
{
	public TikkiTooki04(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TikkiTooki_Avatar");
		this.spriteNumber = 5124;
		this.hueShift = 0.34f;
		this.Effects.AddEffect(typeof(DeathProtectionEffect));
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(TikkiTooki05), GameManager.player.Level, null, new GridPos(), null)));
	}
}
