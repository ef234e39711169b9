/*
 * Builds the opening puzzle floor directly on DungeonBuilderBase, repeating by hand what
 * PuzzleDungeonBase does. Build clears the type lists, lays and reveals the grid, grants the
 * restart item and a knock-back glyph, and empties the shop. PopulatePickups empties itemList.
 * FinalisePickups queues the enemies and the boss, calls the base, then strips the exit spawn and
 * the potions, so changes to PuzzleDungeonBase do not reach this level.
 */
using UnityEngine;

public class StartPuzzleDungeon01 : DungeonBuilderBase
{
	public StartPuzzleDungeon01()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// There is no base.Build call, so the type lists are cleared here before BuildLevel, as
		// PuzzleDungeonBase.Build does.
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		base.BuildLevel(_gridManager, new StartPuzzleGenerator01(), new DungeonTileset(), _isRoot);
	
		RevealGrid();
		
		// Unlike PuzzleDungeonBase, the restart item is queued after BuildLevel and RevealGrid
		// rather than before them.
		InventoryItem item = new PuzzleRestartItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

		item = new KnockBackGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// Remove all items in store
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
	}
	
	
	public override void PopulatePickups()
	{
		// Clear so we never re-spawn items
		itemList.Clear();
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(3, 6), null));
       	
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(6, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(6, 5), null));
		// The boss level comes from bossLevel (2).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(6, 1), null));
		
		// The exit spawn event is removed only after base.FinalisePickups has run, in the same
		// order as PuzzleDungeonBase.
		base.FinalisePickups();
		
		//Remove exit event
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		//Remove health potion and mana potion from the player, if it exists
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem)) ));
		// GetItemByType is evaluated when FinalisePickups runs, not when the queued removal event
		// is handled.
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem)) ));
		
	}
}
