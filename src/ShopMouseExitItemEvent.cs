/*
 * Event carrying an InventoryItem, with storeEvent set to false.
 */
using UnityEngine;

public class ShopMouseExitItemEvent : GameEvent 
{
	public InventoryItem item;
	
	public ShopMouseExitItemEvent(InventoryItem _item)
	{
		item = _item;
		
		storeEvent = false;
	}
}
