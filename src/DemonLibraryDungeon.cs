/*
 * Sets up a vicious desert dungeon with a library set-piece child and an avatar boss, built from a
 * pentagram generator with deep Egyptian tiles. PlaceEnemies puts five demon bosses on fixed cells
 * before the base placement. Each cell is flagged Occupied before its spawn is queued.
 */
using UnityEngine;

public class DemonLibraryDungeon : DungeonBuilderBase
{
	public DemonLibraryDungeon() : base()
	{
		regionPool.Add( typeof(GlobalRegion01) );
		regionPool.Add( typeof(DesertRegion01) );
		regionPool.Add( typeof(DesertRegion02) );
		
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.4f;

		childDungeons.Add( new DemonLibrarySetPiece() );
		
		bossTypeList.Add( typeof(AvatarBoss) );
		
		difficultyRating = Difficulty.Vicious;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// A fixed seven-type list; no random extras are drawn here.
		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Djinn) );
		enemyTypeList.Add( typeof(ThrallBandit) );
		enemyTypeList.Add( typeof(Succubus) );
		enemyTypeList.Add( typeof(Imp) );
		enemyTypeList.Add( typeof(Cultist) );
		enemyTypeList.Add( typeof(SteelGolem) );
		enemyTypeList.Add( typeof(DoomArmour) );
		
		base.BuildLevel(_gridManager, new PentagramGenerator(3.0f, 4.0f, true, true, 0, false), new EgyptDeepTileset(), _isRoot );

		EventManager.AddHandler(new DemonLibraryHandler());
	}
	
	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// Place Boss Paths

		// Attack Path
		GridPos attackPos = new GridPos(10, 0);
		// The five cells are hard-coded and do not depend on the generated layout; attackPos is
		// reused for each of them.
		myGrid.SetGridFlags(attackPos, myGrid.GetGridFlags(attackPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DemonBoss1), 10, myGrid, attackPos, null));

		// Defence Path
		attackPos = new GridPos(2, 7);
		// Boss numbers do not follow path order: Defence takes DemonBoss3, Buff takes DemonBoss2,
		// Magic takes DemonBoss5 and Heal takes DemonBoss4.
		myGrid.SetGridFlags(attackPos, myGrid.GetGridFlags(attackPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DemonBoss3), 10, myGrid, attackPos, null));

		// Buff Path
		attackPos = new GridPos(18, 7);
		myGrid.SetGridFlags(attackPos, myGrid.GetGridFlags(attackPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DemonBoss2), 10, myGrid, attackPos, null));

		// Magic Path
		attackPos = new GridPos(5, 18);
		myGrid.SetGridFlags(attackPos, myGrid.GetGridFlags(attackPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DemonBoss5), 10, myGrid, attackPos, null));

		// Heal Path
		attackPos = new GridPos(15, 18);
		myGrid.SetGridFlags(attackPos, myGrid.GetGridFlags(attackPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DemonBoss4), 10, myGrid, attackPos, null));

		// Runs after all five boss cells carry Occupied.
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
