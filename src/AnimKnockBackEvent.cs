/*
 * Carries a grid cell and a delay for the knockback animation.
 */
using UnityEngine;

public class AnimKnockBackEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimKnockBackEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
