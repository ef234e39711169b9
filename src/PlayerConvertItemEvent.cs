/*
 * Event carrying a player and an item, with the item's ConversionValue stored into
 * conversionAmount at construction.
 */
using UnityEngine;

public class PlayerConvertItemEvent : GameEvent 
{
	public PlayerObject player;
	public InventoryItem item;
	public int conversionAmount;
	
	public PlayerConvertItemEvent(PlayerObject _player, InventoryItem _item)
	{
		player = _player;
		item = _item;
		// Reads the item here, so _item must be non-null.
		conversionAmount = _item.ConversionValue;
	}
	
	public override string ToString()
	{
		return base.ToString() + item.Name + " converted for " + item.ConversionValue;
	}
}
