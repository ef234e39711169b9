/*
 * Three puzzle levels on PuzzleDungeonBase that use DungeonTileset. Unlike the god puzzles, they
 * register no GodPuzzleHandler and queue no ConvertGodEvent or quest trigger. Build runs the base
 * build and BuildLevel, gives the player a starting glyph and reveals the grid. FinalisePickups
 * places floor items with ItemSpawnEvent, enemies and a boss, and then calls the base version.
 * Only the first level adds its own handler, GnomePuzzle01Handler, and only the third places a
 * signpost.
 */
using UnityEngine;

public class GnomePuzzleDungeon01 : PuzzleDungeonBase
{
	public GnomePuzzleDungeon01():base()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new GnomePuzzleGenerator01(), new DungeonTileset(), _isRoot);
		
		// In this level the glyph's event is queued before RevealGrid. The other two Gnome levels
		// give their items after revealing.
		InventoryItem item = new FirstStrikeGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

		RevealGrid();
		
		// GnomePuzzle01Handler is registered last, after the grid is revealed.
		EventManager.AddHandler(new GnomePuzzle01Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// The WallBlastGlyph is placed on the floor at (1,3) rather than given to the player.
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1,3), new WallBlastGlyph()));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleNagaGnome), 1, myGrid, new GridPos(3, 1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleNagaGnome), 1, myGrid, new GridPos(2, 3)));
		// Two PuzzleNagaGnome at level 1 and a level 3 boss at (0,1). The 3 equals bossLevel.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss01), 3, myGrid, new GridPos(0, 1)));

		base.FinalisePickups();
	}
}

public class GnomePuzzleDungeon02 : PuzzleDungeonBase
{
	public GnomePuzzleDungeon02():base()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new GnomePuzzleGenerator02(), new DungeonTileset(), _isRoot);
		
		InventoryItem item = new SwapGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// The second Gnome level also places a WallBlastGlyph on the floor, here at (4,1).
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4,1), new WallBlastGlyph()));
		
		// Two mana spawns in column x=2, at rows 1 and 3.
		EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(2,1)));
		EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(2,3)));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 1, myGrid, new GridPos(1, 0)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(3, 4)));
		// Three ordinary enemies at level 1 are queued before the level 3 boss at (4,0).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss02), 3, myGrid, new GridPos(4, 0)));

		base.FinalisePickups();
	}
}

public class GnomePuzzleDungeon03 : PuzzleDungeonBase
{
	public GnomePuzzleDungeon03():base()
	{
		bossLevel = 4;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new GnomePuzzleGenerator03(), new DungeonTileset(), _isRoot);
		
		RevealGrid();
		
		InventoryItem item = new SwapGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ManaPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// Nine floor items are queued: mana potions at (0,0), (1,1), (1,5) and (1,6), health
		// potions at (6,6) and (5,6), a FireballGlyph at (5,5), a FineSwordItem at (5,1) and a
		// ShieldItem at (6,0).
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(0,0), new ManaPotionItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1,1), new ManaPotionItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5,5), new FireballGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6,6), new HealthPotionItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5,6), new HealthPotionItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5,1), new FineSwordItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6,0), new ShieldItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1,5), new ManaPotionItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1,6), new ManaPotionItem()));
		
		// Three level 2 puzzle enemies, at (2,4), (4,4) and (2,2).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraith01), 2, myGrid, new GridPos(2, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManGnome), 2, myGrid, new GridPos(4, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombie01), 2, myGrid, new GridPos(2, 2)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Gnome03_Hint")}, new GridPos(0, 6));
		
		// The boss at level 4, equal to bossLevel, is queued last, after the signpost at (0,6).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss03), 4, myGrid, new GridPos(4, 2)));

		base.FinalisePickups();
	}
}
