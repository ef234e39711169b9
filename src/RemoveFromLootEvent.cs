/*
 * Event carrying an InventoryItem, with storeEvent set to false.
 */
using UnityEngine;

public class RemoveFromLootEvent : GameEvent 
{
	public InventoryItem item;
	
	public RemoveFromLootEvent(InventoryItem _item)
	{	
		item = _item;
		
		storeEvent = false;
	}
}
