/*
 * Carries a grid cell and a delay for the first strike animation.
 */
using UnityEngine;

public class AnimFirstStrikeEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimFirstStrikeEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
