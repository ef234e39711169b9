/*
 * Spawn event that carries an InventoryItem besides the base grid level and position.
 */
using UnityEngine;

public class ShopSpawnEvent : SpawnPickupEventBase 
{
    public InventoryItem item;
    public ShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) 
		: base(_parentLevel, _gridPos) 
	{
        item = _item;
    }
}
