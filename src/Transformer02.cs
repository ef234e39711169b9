/*
 * Second shade form, with magic retaliation and no further spawn effect.
 */
using UnityEngine;

public class Transformer02 : EnemyBase
{
	public Transformer02(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Shade");
		this.spriteNumber = 8195;
		this.hueShift = 0.4f;
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
}
