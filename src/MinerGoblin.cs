/*
 * Builds a hue-shifted goblin that drops a WallCrunchItem. It carries a KnockBackEffect built with
 * 50 and mana-burning strikes.
 */
using UnityEngine;

public class MinerGoblin : EnemyBase
{
	public MinerGoblin(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_MinerGoblin");
		this.spriteNumber = 5123;
		this.hueShift = 0.25f;
		this.dropItem = new WallCrunchItem();
		KnockBackEffect knockBackEffect = new KnockBackEffect(this.Effects, 50);
		this.Effects.AddEffectInstance(typeof(KnockBackEffect), knockBackEffect);
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}
}
