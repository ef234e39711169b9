/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class SwitchDungeonInfoEvent : GameEvent 
{
	public SwitchDungeonInfoEvent()
	{		
		storeEvent = false;
	}
}
