/*
 * Sets up the first tutorial level as a fixed layout. Build empties the enemy, boss and shop lists
 * and installs Tutorial01Handler. PopulatePickups empties the item list, and FinalisePickups
 * places signposts, a quest trigger and enemies at set grid positions. After the base finalisation
 * it drops the dungeon exit spawn and queues removal of a health and a mana potion from the
 * player's inventory.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeon01 : DungeonBuilderBase
{
	public TutorialDungeon01() : base()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// Both type lists are emptied before BuildLevel runs, so the build gets empty lists of
		// enemy and boss types.
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		base.BuildLevel(_gridManager, new TutorialDungeon01Generator(), new DungeonTileset(), _isRoot);

		// Runs after BuildLevel and empties the shared InfoCarrier's shop item types for this
		// level.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new Tutorial01Handler());
	}

	public override void PopulatePickups ()
	{
		// The base version is not called, so the list holds only what FinalisePickups adds.
		itemList.Clear();
	}

	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign001") }, new GridPos(2, 10));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(6, 10)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign004") }, new GridPos(12, 10));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(13, 11)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign006") }, new GridPos(13, 6));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign007") }, new GridPos(13, 5));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(12, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(11, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(10, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(9, 4)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign008_1") }, new GridPos(13, 15));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign008_2") }, new GridPos(17, 16));
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(Tutorial01Event), "textures/Blank" }, new GridPos(17, 16));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat01), 5, myGrid, new GridPos(13, 16)));
		
		// Placements go in before the base call, and the exit removal comes after it, so it also
		// catches any exit spawn the base step added.
		base.FinalisePickups();
		
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
