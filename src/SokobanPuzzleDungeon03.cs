/*
 * Builds a Sokoban floor from SokobanPuzzleGenerator03 on the DeepCaveTileset, reveals it and
 * registers a SokobanPuzzleHandler for this type. FinalisePickups queues the spawns and then runs
 * the shared clean-up.
 */
using UnityEngine;

public class SokobanPuzzleDungeon03 : PuzzleDungeonBase
{
	public SokobanPuzzleDungeon03()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new SokobanPuzzleGenerator03(), new DeepCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
	}
	
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
       	// Only two trolls here, at (2, 1) and (1, 4). The boss at (3, 0) takes level 2 from
       	// bossLevel.
       	EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(1, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(3, 0), null));
		
		base.FinalisePickups();
	}
}
