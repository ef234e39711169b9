/*
 * Event carrying an InventoryItem, with storeEvent set to false.
 */
using UnityEngine;

public class ShopMouseOverItemEvent : GameEvent 
{
	public InventoryItem item;
	
	public ShopMouseOverItemEvent(InventoryItem _item)
	{
		item = _item;
		
		storeEvent = false;
	}
}
