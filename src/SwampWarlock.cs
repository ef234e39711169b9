/*
 * Extends Warlock and sets its drop to a WispGemItem after the base constructor runs.
 */
using UnityEngine;

public class SwampWarlock : Warlock
{
	public SwampWarlock(int _level) : base(_level)
	{
		this.dropItem = new WispGemItem();
	}
}
