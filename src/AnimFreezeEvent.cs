/*
 * Carries a grid cell and a delay for the freeze animation.
 */
using UnityEngine;

public class AnimFreezeEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimFreezeEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
