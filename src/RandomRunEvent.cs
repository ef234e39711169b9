/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class RandomRunEvent : GameEvent 
{
	public RandomRunEvent()
	{
		storeEvent = false;
	}
}
