/*
 * Event carrying a BuildingSlot, with storeEvent set to false.
 */
using UnityEngine;

public class RemovePrepEvent : GameEvent 
{
	public BuildingSlot slot;
	
	public RemovePrepEvent(BuildingSlot _slot)
	{
		slot = _slot;
		
		storeEvent = false;
	}
}
