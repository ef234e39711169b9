/*
 * Carries a grid cell and a delay for the death protection load animation.
 */
using UnityEngine;

public class AnimDeathProtectLoadEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimDeathProtectLoadEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
