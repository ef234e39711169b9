/*
 * Carries a grid cell and a delay for the slay animation.
 */
using UnityEngine;

public class AnimSlayEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimSlayEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
