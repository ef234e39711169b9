/*
 * Event pairing a BuildingSlot with a BuildingBase; the constructor takes the slot first and sets
 * storeEvent to false.
 */
using UnityEngine;

public class AddPrepEvent : GameEvent 
{
	public BuildingBase building;
	public BuildingSlot slot;
	
	public AddPrepEvent(BuildingSlot _slot, BuildingBase _building)
	{
		slot = _slot;		
		building = _building;
		
		storeEvent = false;
	}
}
