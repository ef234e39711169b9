/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class ClearSetupEvent : GameEvent 
{
	public ClearSetupEvent()
	{
		storeEvent = false;
	}	
}
