/*
 * Builds a hue-shifted slime with cursing strikes and magic damage, keeping base health and
 * damage.
 */
using UnityEngine;

public class SlimeBlob : EnemyBase
{
	public SlimeBlob(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_SlimeBlob");
		this.spriteNumber = 8193;
		this.hueShift = 0.58f;
		this.Effects.AddEffect(typeof(CurseStrikeEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
	}
}
