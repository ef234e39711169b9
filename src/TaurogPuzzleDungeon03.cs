/*
 * Builds the third Taurog god puzzle from TaurogPuzzleGenerator03, registering GodPuzzleHandler,
 * queuing a ConvertGodEvent and revealing the grid. FinalisePickups sets a quest trigger at the
 * centre (4, 4) and rings it with sixteen enemies of rising level. It places a glyph outside the
 * ring, puts the level-10 boss at (4, 0) with a reveal on that cell, and adds four hint signposts
 * before the base clean-up.
 */
using UnityEngine;

public class TaurogPuzzleDungeon03 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon03()
	{
		bossLevel = 10;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new TaurogPuzzleGenerator03(), new DeepCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		// This level passes -40 where the first two Taurog levels pass 0.
		EventManager.AddEvent(new ConvertGodEvent(typeof(TaurogHandler), new GodTaurog(), -40));
		
		RevealGrid();
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		// (4, 4) is the centre: the boss at (4, 0) and the signposts at (0, 4), (4, 8) and (8, 4)
		// all lie four cells from it.
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GodPuzzleEvent), 16397 }, new GridPos(4, 4));
		
		// The sixteen enemy spawns up to the last level-9 Warlock walk once around the border of
		// the square from (2, 2) to (6, 6): along x = 2 to y = 6, along y = 6 to x = 6, back down
		// x = 6 to y = 2, then along y = 2 to x = 3. Each border cell is filled once, with levels
		// rising along the path: 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 4, then five Warlocks at 9.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(2, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 2, myGrid, new GridPos(2, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 2, myGrid, new GridPos(2, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AnimatedArmour), 2, myGrid, new GridPos(3, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 2, myGrid, new GridPos(4, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, new GridPos(5, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 3, myGrid, new GridPos(6, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, new GridPos(6, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraithTaurog02), 4, myGrid, new GridPos(6, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 9, myGrid, new GridPos(6, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 9, myGrid, new GridPos(6, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 9, myGrid, new GridPos(5, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 9, myGrid, new GridPos(4, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 9, myGrid, new GridPos(3, 2), null));
		// The glyph at (1, 4) lies just outside the ring, next to the x = 2 side.
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 4), new FirstStrikeGlyph()));
		// Level 10 equals bossLevel but is written as its own literal.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogPuzzleBoss03), 10, myGrid, new GridPos(4, 0), null));
		// The reveal targets (4, 0), the same cell the boss was just queued on.
		EventManager.AddEvent(new RevealEvent(myGrid, 4, 0));
		// This hint at (5, 5) is the only one inside the ring; the other three sit four cells from
		// the centre.
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog03_Hint") }, new GridPos(5, 5));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog03_Hint02") }, new GridPos(0, 4));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog03_Hint03") }, new GridPos(4, 8));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Taurog03_Hint04") }, new GridPos(8, 4));
		
		// Base clean-up runs last, removing the exit spawn and queuing the potion removals after
		// all these spawns.
		base.FinalisePickups();
	}
}
