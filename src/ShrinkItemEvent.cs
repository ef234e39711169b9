/*
 * Event pairing the compression seal item with the item it is used on.
 */
using UnityEngine;

public class ShrinkItemEvent : GameEvent 
{
	public InventoryItem compressionSeal;    
	public InventoryItem shrunkItem;
	
	public ShrinkItemEvent(InventoryItem _compressionSeal, InventoryItem _shrunkItem) 
	{
		compressionSeal = _compressionSeal;		
		shrunkItem = _shrunkItem;
	}
}
