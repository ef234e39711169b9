/*
 * Builds a shade with magic retaliation whose ReviveEffect spawns a Transformer02 at a fixed level
 * 5, passing a ManaPotionItem to the spawn event.
 */
using UnityEngine;

public class Transformer01 : EnemyBase
{
	public Transformer01(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Shade");
		this.spriteNumber = 5124;
		this.hueShift = 0.5f;
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(Transformer02), 5, null, new GridPos(), new ManaPotionItem())));
	}
}
