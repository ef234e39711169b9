/*
 * Runs the same flow as the other Sokoban levels with SokobanPuzzleGenerator02: shared reset in
 * the base Build, lay the grid, reveal it and register a SokobanPuzzleHandler keyed by this type.
 * FinalisePickups places four trolls and the boss before the base call.
 */
using UnityEngine;

public class SokobanPuzzleDungeon02 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon02()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator02(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// The four trolls sit on (1, 2), (2, 1), (2, 3) and (3, 2), the four cells orthogonally
       	// next to (2, 2), which gets no spawn.
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
		// Because the level comes from bossLevel, changing the constructor value changes this
		// spawn too.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(4, 4), null));
		
		base.FinalisePickups();
	}
}
