/*
 * Carries a grid cell and a delay for the corrosion animation.
 */
using UnityEngine;

public class AnimCorrosionEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimCorrosionEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
