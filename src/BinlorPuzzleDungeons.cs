/*
 * Three puzzle levels built on PuzzleDungeonBase. Each one sets bossLevel in its constructor.
 * Build then runs the base build, lays out the level with its own Binlor generator on a
 * CaveTileset, registers GodPuzzleHandler, queues a ConvertGodEvent for GodBinlor, reveals the
 * grid and queues starting items for the player. FinalisePickups queues the quest trigger, enemies
 * and hint signposts on myGrid and then calls the base version. The levels differ mainly in
 * generator, placements, starting items and the integer passed to ConvertGodEvent.
 */
using UnityEngine;

public class BinlorPuzzleDungeon01 : PuzzleDungeonBase
{
	public BinlorPuzzleDungeon01():base()
	{
		// In every class in this file, bossLevel equals the level number given to the boss's
		// EnemySpawnEvent in FinalisePickups: 2 here, 4 in the other two.
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new BinlorPuzzleGenerator01(), new CaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		// Handler type and god are the same in all three Binlor levels; only the last argument
		// changes: 0 here, -15 in the second and -100 in the third.
		EventManager.AddEvent(new ConvertGodEvent(typeof(BinlorHandler), new GodBinlor(), 0));
		
		RevealGrid();
		
		InventoryItem item = new KnockBackGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ManaPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// The GodPuzzleEvent quest trigger carries carvedRuneAdrianPossible cast to int. It sits
		// at (0,1) here, (4,6) in the second level and (5,4) in the third.
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneAdrianPossible}, new GridPos(0, 1));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(BinlorPuzzleBoss01), 2, myGrid, new GridPos(2, 1)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Binlor01_Hint")}, new GridPos(6, 1));

		// Every override in these files queues its own spawns first and calls the base version as
		// its last step.
		base.FinalisePickups();
	}
}

public class BinlorPuzzleDungeon02 : PuzzleDungeonBase
{
	public BinlorPuzzleDungeon02():base()
	{
		bossLevel = 4;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new BinlorPuzzleGenerator02(), new CaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(BinlorHandler), new GodBinlor(), -15));
		
		RevealGrid();
		
		InventoryItem item = new KnockBackGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneAdrianPossible}, new GridPos(4, 6));
		// The druid at level 3 is queued before the boss at level 4, so its spawn event is added
		// first.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleDruidBinlor), 3, myGrid, new GridPos(4, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(BinlorPuzzleBoss02), 4, myGrid, new GridPos(4, 1)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Binlor02_Hint")}, new GridPos(0, 0));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Binlor02_Hint02")}, new GridPos(8, 0));

		base.FinalisePickups();
	}
}

public class BinlorPuzzleDungeon03 : PuzzleDungeonBase
{
	public BinlorPuzzleDungeon03():base()
	{
		bossLevel = 4;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new BinlorPuzzleGenerator03(), new CaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(BinlorHandler), new GodBinlor(), -100));
		// Only this Binlor level registers BinlorPuzzleHandler, and it is added after the
		// ConvertGodEvent is queued.
		EventManager.AddHandler(new BinlorPuzzleHandler());
		
		RevealGrid();
		
		InventoryItem item = new ManaPotionItem();
		
		// The potion is changed before its event is queued, so the queued item carries 99 charges
		// and a ConversionValue of 0.
		item.Charges = 99;
		item.ConversionValue = 0;
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneAdrianPossible}, new GridPos(5, 4));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleDruidBinlor), 3, myGrid, new GridPos(3, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(BinlorPuzzleBoss03), 4, myGrid, new GridPos(5, 6)));
		
		// Targets cell (5,6), the same cell the boss was just queued on.
		EventManager.AddEvent(new RevealEvent(myGrid, 5, 6));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Binlor03_Hint")}, new GridPos(6, 5));

		base.FinalisePickups();
	}
}
