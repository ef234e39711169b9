/*
 * Carries a grid cell and a delay for the illusion kill animation.
 */
using UnityEngine;

public class AnimIllusionKillEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimIllusionKillEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
