/*
 * Builds a Sokoban-style puzzle floor on the DeepCaveTileset. After the shared reset in the base
 * Build, the generator lays the grid, the grid is revealed, and a SokobanPuzzleHandler is
 * registered with this concrete type. FinalisePickups queues three trolls and the boss, then lets
 * the base remove the exit and potions.
 */
using UnityEngine;

public class SokobanPuzzleDungeon01 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon01()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator01(), new DeepCaveTileset(), _isRoot);

		RevealGrid();
		
		// this.GetType() hands the handler the concrete level class; each Sokoban level passes its
		// own type the same way.
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 3), null));
		// The boss level is read from the bossLevel field (2), unlike the halfling levels, which
		// repeat it as a literal.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(5, 0), null));
		
		base.FinalisePickups();
	}
}
