/*
 * Loot result pairing a list of inventory items with a gold amount.
 */
using System.Collections.Generic;

public struct LootData{
	public List<InventoryItem> loot;
	public int gold;
}
