/*
 * Follows the same setup as the other halfling levels with HalflingPuzzleGenerator02, but reveals
 * the grid before granting four starting items and registers no extra handler. FinalisePickups
 * queues six enemy spawns at fixed cells, ending with the level-4 boss at (4, 0). It then defers
 * to PuzzleDungeonBase.FinalisePickups, which removes the exit spawn event and queues removal of
 * the player's health and mana potions.
 */
using UnityEngine;

public class HalflingPuzzleDungeon02 : PuzzleDungeonBase
{
	public HalflingPuzzleDungeon02()
	{
		bossLevel = 4;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new HalflingPuzzleGenerator02(), new DungeonTileset(), _isRoot);
		
		RevealGrid();
		
		// Each item is a fresh instance queued as its own add event; the local variable only
		// carries it to the next AddEvent call.
		InventoryItem item = new FirstStrikeGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new FireballGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ShieldItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinHalfling02), 2, myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 2, myGrid, new GridPos(1, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManHalfling), 2, myGrid, new GridPos(0, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinHalfling), 2, myGrid, new GridPos(2, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieHalfling), 3, myGrid, new GridPos(4, 2), null));
		// Level 4 matches bossLevel from the constructor but is a separate literal.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss02), 4, myGrid, new GridPos(4, 0), null));
		
		base.FinalisePickups();
	}
}
