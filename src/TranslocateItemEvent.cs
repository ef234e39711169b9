/*
 * Event pairing the translocation seal item with the ShopInteraction it is used on.
 */
using UnityEngine;

public class TranslocateItemEvent : GameEvent 
{    	
	public InventoryItem translocationSeal;
	public ShopInteraction shop;
	
	public TranslocateItemEvent(InventoryItem _translocationSeal, ShopInteraction _shop) 
	{				
		translocationSeal = _translocationSeal;		
		shop = _shop;
	}
}
