/*
 * Event pairing the transmutation seal item with the item it is used on.
 */
using UnityEngine;

public class TransmuteItemEvent : GameEvent 
{
	public InventoryItem transmutationSeal;    
	public InventoryItem transmuteItem;
	
	public TransmuteItemEvent(InventoryItem _transmutationSeal, InventoryItem _transmuteItem) 
	{
		transmutationSeal = _transmutationSeal;		
		transmuteItem = _transmuteItem;
	}
}
