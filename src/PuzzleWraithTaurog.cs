/*
 * Builds an undead wraith with mana-burn strikes, magic damage and a PhysicalResistEffect built
 * with 30f and 100, keeping base health and damage.
 */
using UnityEngine;

public class PuzzleWraithTaurog : EnemyBase
{
	public PuzzleWraithTaurog(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Wraith");
		this.spriteNumber = 8198;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 30f, 100));
	}
}
