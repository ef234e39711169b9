/*
 * Builds a first-striking goblin with a MagicResistEffect built with 100f and 100. It deals 1.2
 * times the base damage.
 */
using UnityEngine;

public class PuzzleGoblinHalfling : EnemyBase
{
	public PuzzleGoblinHalfling(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Goblin");
		this.spriteNumber = 5123;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 100f, 100));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The cast truncates, so a base damage of 9 gives 10.8, stored as 10.
		this.Damage = (int)((float)this.Damage * 1.2f);
	}
}
