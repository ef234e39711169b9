/*
 * Builds a Taurog god puzzle from TaurogPuzzleGenerator01 on the DeepCaveTileset. Build registers
 * GodPuzzleHandler, queues a ConvertGodEvent for TaurogHandler and reveals the grid.
 * FinalisePickups places a quest trigger, four enemies around the boss and a hint signpost, then
 * hands over to the base clean-up.
 */
using UnityEngine;

public class TaurogPuzzleDungeon01 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon01()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new TaurogPuzzleGenerator01(), new DeepCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(TaurogHandler), new GodTaurog(), 0));
		
		RevealGrid();
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GodPuzzleEvent), 16397 }, new GridPos(3, 5));
		
		// The Warlocks on (1, 0) and (5, 2) and the Goblins on (5, 0) and (1, 2) take the four
		// corners of the rectangle centred on the boss cell (3, 1).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWarlockTaurog), 1, myGrid, new GridPos(1, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWarlockTaurog), 1, myGrid, new GridPos(5, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinTaurog), 1, myGrid, new GridPos(5, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinTaurog), 1, myGrid, new GridPos(1, 2), null));
		// The literal 2 equals bossLevel but is kept separately.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogPuzzleBoss01), 2, myGrid, new GridPos(3, 1), null));
		
		// The hint text is fetched by key from textManager and passed as the signpost's single
		// argument.
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog01_Hint") }, new GridPos(2, 6));
		
		base.FinalisePickups();
	}
}
