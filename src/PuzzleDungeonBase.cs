using UnityEngine;

/// <summary>
/// Shared setup for fixed puzzle levels: no altars, no random enemies, bosses or pickups, an empty
/// shop and no exit.
/// </summary>
public class PuzzleDungeonBase : DungeonBuilderBase
{
	public PuzzleDungeonBase()
	{
		
	}
	
	
	protected override void PlaceAltars()
	{
		
	}
	
	
	/// <summary>
	/// Subclasses call this before BuildLevel so the cleared enemy and boss lists are empty when
	/// the level generator runs.
	/// </summary>
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		InventoryItem item = new PuzzleRestartItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// Remove all items in store
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
	}
	
	
	public override void PopulatePickups()
	{
		// Clear so we never re-spawn items
		itemList.Clear();
	}
	
	
	/// <summary>
	/// Calls the base first so its exit spawn event exists before being removed.
	/// </summary>
	protected override void FinalisePickups()
	{
		base.FinalisePickups();
		
		//Remove exit event
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		//Remove health potion and mana potion from the player, if it exists
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem)) ));
		// Each removal looks up one item by type, so only one potion of each kind is removed per
		// call.
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem)) ));
	}
}
