/*
 * Builds a fixed floor from HalflingPuzzleGenerator03, reveals it and queues a swap glyph plus a
 * health potion and a mana potion for the player. FinalisePickups mixes item spawns with enemy
 * spawns around the level-5 boss at (3, 3). It then calls the base, which strips the exit spawn
 * event and queues removal of whatever health and mana potion the inventory holds at that moment.
 */
using UnityEngine;

public class HalflingPuzzleDungeon03 : PuzzleDungeonBase
{
	public HalflingPuzzleDungeon03()
	{
		bossLevel = 5;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new HalflingPuzzleGenerator03(), new DungeonTileset(), _isRoot);
		
		RevealGrid();
		
		InventoryItem item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// These potions are only queued here. PuzzleDungeonBase.FinalisePickups looks potions up
		// with GetItemByType when it runs, so what it finds depends on which add events have been
		// handled by then.
		item = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ManaPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Minotaur), 2, myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 3), new HealthPendantItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 3), new FireballGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 5), new ManaPotionItem()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 2, myGrid, new GridPos(4, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManHalfling), 2, myGrid, new GridPos(5, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(5, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 2, myGrid, new GridPos(4, 5), null));
		// Level 5 equals bossLevel but is written as its own literal.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss03), 5, myGrid, new GridPos(3, 3), null));
		
		base.FinalisePickups();
	}
}
