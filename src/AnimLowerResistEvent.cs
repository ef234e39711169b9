/*
 * Carries a grid cell and a delay for the lowered resistance animation.
 */
using UnityEngine;

public class AnimLowerResistEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimLowerResistEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
