/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator07, reveals it and registers a
 * SokobanPuzzleHandler for this type, with no starting items. FinalisePickups places a health
 * potion on the grid, four trolls and the boss, then calls the base.
 */
using UnityEngine;

public class SokobanPuzzleDungeon07 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon07()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator07(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// The potion is queued as a grid spawn rather than an inventory add.
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(2, 0), new HealthPotionItem()));
       	// The trolls fill y = 2 at x = 0, 1, 3 and 4, leaving (2, 2) open. The boss at (2, 1) sits
       	// between that gap and the potion at (2, 0).
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(0, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 2), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(2, 1), null));
		
		base.FinalisePickups();
	}
}
