/*
 * Event with no data that the knock-back, petrify and swap failure events extend.
 */
using UnityEngine;

public class PlayerCastFailEvent : GameEvent
{	
	public PlayerCastFailEvent()
	{
		
	}
}
