/*
 * Sets up a cave-tiled tutorial level. Build empties the enemy, boss and shop lists and installs
 * TutorialLiveFireHandler, PopulatePickups empties the item list, and FinalisePickups places
 * enemies, items and gold by hand in three areas. Unlike the earlier tutorials, item pickups here
 * carry ready item instances, not type choosers. After the base finalisation it drops the exit
 * spawn and queues removal of a health and a mana potion from the player's inventory.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeonLiveFire : DungeonBuilderBase
{
	public TutorialDungeonLiveFire() : base()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		
		// This is the only tutorial builder here that uses CaveTileset; the others use
		// DungeonTileset.
		base.BuildLevel(_gridManager, new TutorialDungeonLiveFireGenerator(), new CaveTileset(), _isRoot);
		
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new TutorialLiveFireHandler());
	}
	
	public override void PopulatePickups ()
	{
		itemList.Clear();
	}
	
	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		// Glows here go in as item events with a true argument, where the third tutorial queues
		// GlowSpawnEvents on the grid directly.
		AddItemEvent(typeof(GlowSpawnEvent),	new object[] {true}, new GridPos(10, 10));
		AddItemEvent(typeof(GlowSpawnEvent),	new object[] {true}, new GridPos(10, 8));
		// First area, around x 10 to 19 and y 1 to 10: a TutorialGoblin01 beside the glow at (10,
		// 8), goblins, zombies and a meat man, then mana, health and attack pickups at x 16 to 18
		// on row 8, a FireballGlyph and 5 gold.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoblin01), 1, myGrid, new GridPos(11, 8)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(16, 6)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(13, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(15, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(16, 1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(18, 2)));
		AddItemEvent(typeof(ManaSpawnEvent),	new object[] { }, new GridPos(16, 8));
		AddItemEvent(typeof(HealthSpawnEvent),	new object[] { }, new GridPos(17, 8));
		AddItemEvent(typeof(AttackSpawnEvent),	new object[] { }, new GridPos(18, 8));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new FireballGlyph() }, new GridPos(16, 10));
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(19, 10));
		// Second area, around x 7 to 17 and y 11 to 19: pairs of TutorialGooLiveFire, goblins,
		// zombies, meat men and a warlock, with a mana potion, mana pendant, health potion, health
		// pendant and sensation stone among them.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(17, 13)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(15, 13)));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new ManaPotionItem() }, new GridPos(17, 15));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new ManaPendantItem() }, new GridPos(13, 19));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(15, 18)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(8, 19)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(12, 18)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 4, myGrid, new GridPos(9, 18)));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new HealthPotionItem() }, new GridPos(14, 14));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new HealthPendantItem() }, new GridPos(8, 11));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(11, 14)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(7, 15)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 2, myGrid, new GridPos(8, 12)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 4, myGrid, new GridPos(8, 15)));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new SensationStoneItem() }, new GridPos(7, 17));
		// Third area, around x 0 to 5 and y 6 to 17: meat men, warlocks, zombies and a goblin
		// around the TutorialGoatBoss at (3, 8), then a mana potion, a health potion and gold
		// nearer y 0.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, new GridPos(3, 11)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, new GridPos(4, 14)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, myGrid, new GridPos(3, 17)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, new GridPos(5, 11)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, myGrid, new GridPos(0, 12)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 4, myGrid, new GridPos(4, 8)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, myGrid, new GridPos(1, 6)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoatBoss), 5, myGrid, new GridPos(3, 8)));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new ManaPotionItem() }, new GridPos(0, 7));
		AddItemEvent(typeof(ItemSpawnEvent),	new object[] { new HealthPotionItem() }, new GridPos(4, 5));
		// Five piles of 5 gold form an X centred on (3, 1): the corners (2, 0), (2, 2), (4, 0),
		// (4, 2) and the middle (3, 1); with the pile at (19, 10) the level holds 30 gold.
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(2, 0));
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(2, 2));
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(3, 1));
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(4, 0));
		AddItemEvent(typeof(GoldSpawnEvent),	new object[] { 5 }, new GridPos(4, 2));
		
		base.FinalisePickups();
		
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
