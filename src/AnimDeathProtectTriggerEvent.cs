/*
 * Carries a grid cell and a delay for the death protection trigger animation.
 */
using UnityEngine;

public class AnimDeathProtectTriggerEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimDeathProtectTriggerEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
