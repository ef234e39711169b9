/*
 * Carries a grid cell and a delay for the blood power off animation; storeEvent is cleared.
 */
using UnityEngine;

public class AnimBloodPowerOffEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimBloodPowerOffEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
