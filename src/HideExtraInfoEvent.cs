/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class HideExtraInfoEvent : GameEvent 
{
	public HideExtraInfoEvent()
	{		
		storeEvent = false;
	}
}
