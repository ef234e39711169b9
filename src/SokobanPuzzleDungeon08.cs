/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator08. It reveals the grid, registers a
 * SokobanPuzzleHandler for this type, and queues a knock-back glyph at mana cost 10 plus two
 * health potions. FinalisePickups queues four trolls and the boss, then runs the shared base
 * clean-up.
 */
using UnityEngine;

public class SokobanPuzzleDungeon08 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon08()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator08(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
		
		GlyphItem item = new KnockBackGlyph();
		// The cost is set before queuing, so the glyph reaches the inventory at 10.
		item.ManaCost = 10;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// Two separate HealthPotionItem instances are created, each with its own add event, so two
		// potions are queued rather than one object added twice.
		InventoryItem item2 = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item2));
		item2 = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item2));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// The trolls on (3, 2), (3, 4), (2, 3) and (4, 3) surround (3, 3), the cell where the boss
       	// is spawned below.
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 3), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(3, 3), null));
		
		base.FinalisePickups();
	}
}
