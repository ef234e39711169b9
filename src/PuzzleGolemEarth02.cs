/*
 * Builds an earth golem with a MagicResistEffect built with 100f and 100, keeping base stats.
 */
using UnityEngine;

public class PuzzleGolemEarth02 : EnemyBase
{
	public PuzzleGolemEarth02(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_EarthPuzzleGolem");
		this.spriteNumber = 8192;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 100f, 100));
	}
}
