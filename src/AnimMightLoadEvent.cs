/*
 * Carries a grid cell and a delay for the might load animation.
 */
using UnityEngine;

public class AnimMightLoadEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimMightLoadEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
