/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator04 in the shared way: base reset, grid, reveal
 * and a SokobanPuzzleHandler for this type. FinalisePickups queues four trolls and the boss before
 * the base strips the exit and potions.
 */
using UnityEngine;

public class SokobanPuzzleDungeon04 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon04()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator04(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// Trolls go on (2, 2), (2, 3), (3, 2) and (3, 4). The boss is placed apart from them at
       	// (5, 2).
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 4), null));
		// The boss level follows bossLevel (2).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(5, 2), null));
		
		base.FinalisePickups();
	}
}
