/*
 * Carries a grid cell and a delay for the fireball animation.
 */
using UnityEngine;

public class AnimFireballEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimFireballEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
