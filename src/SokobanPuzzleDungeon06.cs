/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator06. It reveals the grid, registers a
 * SokobanPuzzleHandler for this type, and queues a swap glyph at mana cost 10 plus one health
 * potion. FinalisePickups queues four trolls and the boss before the shared base clean-up.
 */
using UnityEngine;

public class SokobanPuzzleDungeon06 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon06()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator06(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
		
		GlyphItem item = new SwapGlyph();
		// The cost is set before the glyph is queued, so the player receives it at 10.
		item.ManaCost = 10;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// This potion is only queued here. PuzzleDungeonBase.FinalisePickups later queues removal
		// of any HealthPotionItem it finds in the inventory when it runs.
		InventoryItem item2 = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item2));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// The trolls on (3, 2), (2, 3), (4, 3) and (3, 4) close in the unspawned cell (3, 3) from
       	// all four sides; the boss stands apart at (6, 3).
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 4), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(6, 3), null));
		
		base.FinalisePickups();
	}
}
