/*
 * Carries a grid cell and a delay for the conceal animation.
 */
using UnityEngine;

public class AnimConcealEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimConcealEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
