/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class RefreshKingdomPanelsEvent : GameEvent 
{
	public RefreshKingdomPanelsEvent()
	{
		storeEvent = false;
	}
}
