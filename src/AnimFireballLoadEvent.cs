/*
 * Carries no fields; the event type is the whole fireball-load signal.
 */
using UnityEngine;

public class AnimFireballLoadEvent : GameEvent
{  
	public AnimFireballLoadEvent()
	{
		storeEvent = false;
	}  
}
