/*
 * Carries a grid cell and a delay for the boss kill animation.
 */
using UnityEngine;

public class AnimBossKillEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimBossKillEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
