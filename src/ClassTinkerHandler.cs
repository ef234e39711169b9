/*
 * Tinker passives. Unrevealed dungeon stairs get an indicator. Every shop and potion-vendor item
 * costs 5 less, with a floor of 1. Each root dungeon build gains up to two extra shops, limited by
 * how many entries the shop item chooser holds.
 */
using System;
using UnityEngine;
using Archetypes;


public class ClassTinkerHandler : GameEventHandler
{
	public ClassTinkerHandler() : base(15)
	{
		typeList.Add(typeof(DungeonStairsSpawnEvent));
		typeList.Add(typeof(ShopSpawnEvent));
		typeList.Add(typeof(PotionShopRegisterEvent));
		typeList.Add(typeof(ItemGenerationEvent));
	}

	#region Game Events

	// ----------------
	// on dungeon stairs spawn event that isn't revealed, spawn dungeon stairs indicator
	// ----------------
	public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY))
        {
            GenericGlyphIndicator indicator = new GenericGlyphIndicator(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }

	// ----------------
    // -5 costs at shops
	// ----------------
	public virtual void ProcessGameEvent(ShopSpawnEvent _event)
    {
        // Value 20 becomes 15; value 4 becomes -1 and is raised to 1.
        int value = _event.item.Value;
		value -= 5;
        // eliminate negative costs
        if (value < 1)
        {
            value = 1;
        }
        _event.item.Value = value;
    }

	// ----------------
    // -5 cost at potion vendors
	// ----------------
	public virtual void ProcessGameEvent(PotionShopRegisterEvent _event)
    {
        // Every item of the registered shop is reduced at once.
        foreach (InventoryItem item in _event.shop.itemList)
        {
            int value = item.Value;
            value -= 5;
            // eliminate negative costs
            if (value < 1)
            {
                value = 1;
            }
            item.Value = value;
        }
    }

	// ----------------
	// Spawns up to 2 extra shops per floor
	// ----------------
	public virtual void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase currentBuilder = _event.parentBuilder;

        if (currentBuilder.IsRoot)
        {
			// The count is capped by the chooser's entries: one entry gives one extra shop, and an
			// empty chooser gives none.
			int numShops = Mathf.Min(currentBuilder.ShopItemChooser.Count, 2); 
			currentBuilder.AddMultipleItemEvents(numShops, typeof(ShopSpawnEvent), new object[] { currentBuilder.ShopItemChooser });
        }
    }

	#endregion

}
