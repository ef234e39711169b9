/*
 * Sets up the third tutorial level, which owns a child treasure dungeon added in the constructor.
 * Build empties the enemy, boss and shop lists, installs Tutorial03Handler and queues an
 * ExperienceEvent of 2 for the player. FinalisePickups places a FireballGlyph under a glow, three
 * TutorialGoos, a TutorialGolem, two signposts and a quest trigger. It then moves the exit onto
 * the trigger's tile (3, 8) and queues removal of a health and a mana potion.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeon03 : DungeonBuilderBase
{
	public TutorialDungeon03() : base()
	{
		childDungeons.Add(new TutorialDungeon03_TreasureDungeon());
		
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		base.BuildLevel(_gridManager, new TutorialDungeon03Generator(), new DungeonTileset(), _isRoot);

		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new Tutorial03Handler());
		
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 2));
	}
	
	public override void PopulatePickups ()
	{
		itemList.Clear();
	}

	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		// MakeTypeChooser wraps the FireballGlyph type, where the live-fire level passes a ready
		// item instance.
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(FireballGlyph)) }, new GridPos(1, 7));
		EventManager.AddEvent(new GlowSpawnEvent(myGrid, new GridPos(1, 7)));
		EventManager.AddEvent(new GlowSpawnEvent(myGrid, new GridPos(3, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(2, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGolem), 2, myGrid, new GridPos(3, 5)));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign019")}, new GridPos(1, 8));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("DungeonTutorial_Sign022")}, new GridPos(1, 3));
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(Tutorial03Event), "textures/Blank" }, new GridPos(3, 8));
		
		base.FinalisePickups();
		
		// As in the second tutorial, exit spawns are removed first, so the new exit at (3, 8) is
		// kept.
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		itemList.Add(new DungeonExitSpawnEvent(MyGrid, new GridPos(3, 8)));
		
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
