/*
 * Sets up the fourth tutorial level. Build empties the enemy, boss and shop lists and installs
 * Tutorial04Handler. FinalisePickups lines up item pickups along row y = 1 from x = 3 to 13: a
 * FireballGlyph, sword, shield, health and mana pendants and three health potions, with a
 * TutorialGoat02 at x = 18. It then drops the exit spawn and queues removal of a health and a mana
 * potion from the player's inventory.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeon04 : DungeonBuilderBase
{
	public TutorialDungeon04() : base()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		base.BuildLevel(_gridManager, new TutorialDungeon04Generator(), new DungeonTileset(), _isRoot);
		
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new Tutorial04Handler());
	}
	
	public override void PopulatePickups ()
	{
		itemList.Clear();
	}
	
	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		// Each pickup passes its type through MakeTypeChooser rather than a ready item instance.
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(FireballGlyph)) }, new GridPos(3, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(SwordItem)) }, new GridPos(5, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(ShieldItem)) }, new GridPos(7, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPendantItem)) }, new GridPos(8, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(ManaPendantItem)) }, new GridPos(10, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(11, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(12, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(13, 1));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat02), 3, myGrid, new GridPos(18, 1)));
		
		base.FinalisePickups();
		
		// No exit is added back here, unlike the second and third tutorials.
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
