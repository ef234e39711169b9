/*
 * Builds the second Taurog god puzzle from TaurogPuzzleGenerator02. It registers GodPuzzleHandler,
 * queues the Taurog ConvertGodEvent and reveals the grid. FinalisePickups places the quest
 * trigger, three enemies and the boss, a first-strike glyph and a hint, then runs the base
 * clean-up.
 */
using UnityEngine;

public class TaurogPuzzleDungeon02 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon02()
	{
		bossLevel = 2;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new TaurogPuzzleGenerator02(), new DeepCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(TaurogHandler), new GodTaurog(), 0));
		
		RevealGrid();
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GodPuzzleEvent), 16397 }, new GridPos(3, 3));
		
		// The Warlock (3, 0), Wraith (0, 3), Goblin (6, 3) and boss (3, 6) each stand three cells
		// from (3, 3), the quest trigger's cell.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(3, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraithTaurog), 1, myGrid, new GridPos(0, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinTaurog), 1, myGrid, new GridPos(6, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogPuzzleBoss02), 2, myGrid, new GridPos(3, 6), null));
		
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(2, 4), new FirstStrikeGlyph()));
		// The glyph at (2, 4) and the signpost at (4, 4) both lie next to the trigger.
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog02_Hint") }, new GridPos(4, 4));
		
		base.FinalisePickups();
	}
}
