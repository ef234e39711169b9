/*
 * Carries a grid cell and a delay for the wall destruction animation.
 */
using UnityEngine;

public class AnimWallDestructionEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimWallDestructionEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
