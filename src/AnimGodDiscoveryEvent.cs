/*
 * Carries a grid cell and a delay for the god discovery animation.
 */
using UnityEngine;

public class AnimGodDiscoveryEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimGodDiscoveryEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
