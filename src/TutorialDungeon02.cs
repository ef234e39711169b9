/*
 * Sets up the second tutorial level. Build empties the enemy, boss and shop lists and installs
 * Tutorial02Handler, and PopulatePickups empties the item list. FinalisePickups lays out a column
 * at x = 1 from y = 17 down to y = 1, alternating enemies, signposts and pairs of attack, health
 * and mana pickups. It then moves the exit onto the quest trigger's tile and queues removal of a
 * health and a mana potion from the player's inventory.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeon02 : DungeonBuilderBase
{
	public TutorialDungeon02() : base()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		base.BuildLevel(_gridManager, new TutorialDungeon02Generator(), new DungeonTileset(), _isRoot);
		
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new Tutorial02Handler());
	}

	public override void PopulatePickups ()
	{
		itemList.Clear();
	}

	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		// The quest trigger and the exit added at the end share tile (3, 6).
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(Tutorial02Event), "textures/Blank" }, new GridPos(3, 6));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1, 17)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign011") }, new GridPos(1, 16));
		AddItemEvent(typeof(AttackSpawnEvent), new object[] {  }, new GridPos(1, 15));
		AddItemEvent(typeof(AttackSpawnEvent), new object[] {  }, new GridPos(1, 14));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1, 12)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign014") }, new GridPos(1, 11));
		AddItemEvent(typeof(HealthSpawnEvent), new object[] {  }, new GridPos(1, 10));
		AddItemEvent(typeof(HealthSpawnEvent), new object[] {  }, new GridPos(1, 9));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(1, 7)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign018_1") }, new GridPos(1, 6));
		AddItemEvent(typeof(ManaSpawnEvent), new object[] {  }, new GridPos(1, 5));
		AddItemEvent(typeof(ManaSpawnEvent), new object[] {  }, new GridPos(1, 4));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat01), 5, myGrid, new GridPos(1, 1)));
		
		base.FinalisePickups();
		
		// Removal runs before the Add, so the exit placed at (3, 6) is not itself removed by type.
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		itemList.Add(new DungeonExitSpawnEvent(MyGrid, new GridPos(3, 6)));
		
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
