/*
 * Sets up a hand-placed puzzle floor. The base Build resets the enemy and boss type lists, grants
 * the restart item and empties the shop. BuildLevel then lays the grid from
 * HalflingPuzzleGenerator01, a glyph is queued for the player, the grid is revealed, and a
 * level-specific handler is registered. FinalisePickups later queues the fixed spawns before the
 * base removes the exit and the player's potions.
 */
using UnityEngine;

public class HalflingPuzzleDungeon01 : PuzzleDungeonBase
{
	public HalflingPuzzleDungeon01()
	{
		bossLevel = 3;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// BuildLevel must come after base.Build, because base.Build is what empties enemyTypeList
		// and bossTypeList.
		base.BuildLevel(_gridManager, new HalflingPuzzleGenerator01(), new DungeonTileset(), _isRoot);
		
		InventoryItem item = new FirstStrikeGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		RevealGrid();
		
		EventManager.AddHandler(new HalflingPuzzle01Handler());
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 4), new MightGlyph()));
		EventManager.AddEvent(new AttackSpawnEvent(myGrid, new GridPos(1, 2)));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(1, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 2, myGrid, new GridPos(2, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0, 0), null));
		// The boss level is written as the literal 3, which equals bossLevel from the constructor;
		// they are separate values, so changing one leaves the other as it is.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss01), 3, myGrid, new GridPos(4, 0), null));
		
		// The base call comes last, after every spawn here has been queued.
		base.FinalisePickups();
	}
}
