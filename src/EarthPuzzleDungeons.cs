/*
 * Two swamp puzzle levels on PuzzleDungeonBase for GodEarthmother. Build follows the same sequence
 * as the other god puzzles: base build, BuildLevel with an Earth generator on SwampTileset,
 * GodPuzzleHandler, ConvertGodEvent, and RevealGrid. FinalisePickups queues the
 * carvedRuneMinervaPossible quest trigger, blocker cells, golems, a boss and a signpost, and then
 * calls the base version. Only the first level gives the player a PetrifyGlyph.
 */
using Ionic.Zlib;
using UnityEngine;

public class EarthPuzzleDungeon01 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon01():base()
	{
		// Equals the level 3 passed with EarthPuzzleBoss01's spawn below.
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new EarthPuzzleGenerator01(), new SwampTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), 0));
			
		RevealGrid();
		
		InventoryItem item = new PetrifyGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneMinervaPossible}, new GridPos(2, 4));
		
		// These four blockers fill the column x=2 from y=1 to y=4. The quest trigger at (2,4) and
		// the signpost at (2,2) are queued on cells in that same column.
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(2, 1)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(2, 2)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(2, 3)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(2, 4)));
		
		// The two golems flank the blocker column at (1,1) and (3,1), at levels 1 and 2. The boss
		// sits above the column at (2,0).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth), 1, myGrid, new GridPos(1, 1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth), 2, myGrid, new GridPos(3, 1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss01), 3, myGrid, new GridPos(2, 0)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Earth01_Hint")}, new GridPos(2, 2));

		base.FinalisePickups();
	}
}

public class EarthPuzzleDungeon02 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon02():base()
	{
		// Equals the level 2 given to EarthPuzzleBoss01 in this class's FinalisePickups.
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new EarthPuzzleGenerator02(), new SwampTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		// This level passes -5, where the first Earth level passes 0.
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), -5));
			
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneMinervaPossible}, new GridPos(1, 4));
		
		// Blockers at (1,1) and (1,3) leave (1,2) open, and a plain Golem is placed there.
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(1, 1)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid, new GridPos(1, 3)));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(1, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth), 1, myGrid, new GridPos(0, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth), 1, myGrid, new GridPos(2, 3)));
		
		// A single blood cell at (1,7), below the signpost at (1,6).
		EventManager.AddEvent(new BloodSpawnEvent(myGrid, new GridPos(1, 7)));
		
		// This level reuses EarthPuzzleBoss01, here at level 2 and at (1,0).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss01), 2, myGrid, new GridPos(1, 0)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Earth02_Hint")}, new GridPos(1, 6));

		base.FinalisePickups();
	}
}
