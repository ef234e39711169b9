/*
 * Subclass of Goat that adds nothing, so it acts as Goat under a distinct type.
 */
using UnityEngine;

public class SacrificeGoat : Goat
{
	public SacrificeGoat(int _level) : base(_level)
	{
	}
}
