/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator05. Besides the usual reveal and
 * SokobanPuzzleHandler registration, Build queues a wall-blast glyph whose mana cost is set to 10.
 * FinalisePickups queues four trolls and the boss, then the base removes the exit and the potions.
 */
using UnityEngine;

public class SokobanPuzzleDungeon05 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon05()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator05(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
		
		GlyphItem item = new WallBlastGlyph();
		// ManaCost is set on the object before it is queued, so the add event carries a glyph that
		// already costs 10.
		item.ManaCost = 10;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// The four trolls take the diagonal neighbours of (3, 3): (2, 2), (2, 4), (4, 4) and (4,
       	// 2).
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 2), null));
		// The boss at (3, 6) uses bossLevel, which is 2.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(3, 6), null));
		
		base.FinalisePickups();
	}
}
