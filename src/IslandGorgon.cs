/*
 * Extends Gorgon by adding a DeathGazeStrikeEffect built with 0.5f.
 */
using UnityEngine;

public class IslandGorgon : Gorgon
{
	public IslandGorgon(int _level) : base(_level)
	{
		this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 0.5f));
	}
}
