/*
 * The constructor sets regions, bounds, toughness and a fixed boss type. Build rebuilds the enemy
 * list, adds one random extra enemy and one random boss, generates the level and registers a
 * handler. PlaceEnemies runs on the built grid: it puts the troll on the last cell that is both
 * Flyable and Passable, puts a signpost beside it on the player's side, and only then calls the
 * base placement.
 */
using UnityEngine;

/// <summary>
/// Hard forest river dungeon with a bridge troll and signpost placed at an anchor cell.
/// </summary>
public class BridgeTrollDungeon : DungeonBuilderBase
{
	public BridgeTrollDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		enemyLowerBound = 0.65f;
		enemyUpperBound = 0.50f;
		enemyToughness = 1.05f;

		bossTypeList.Add(typeof(WaterSpiritBoss));

		addRandom = true;

		difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Rusalka));
		enemyTypeList.Add(typeof(Tokoloshe));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Bandit));
		
		int index = Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		
		enemyTypeList.Add( InfoCarrier.GetInfoCarrier().EnemyTypes[index] );
		
		int bossIndex = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		
		bossTypeList.Add( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );
		
		base.BuildLevel(_gridManager, new StandardRiverGenerator(20, 20, 3, 3, 4), new DarkForestTileset(), _isRoot );
		
		EventManager.AddHandler(new BridgeTrollHandler());
	}
	
	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// search for the anchor, a cell both Flyable and Passable, and add a signpost and bridge troll to the appropriate locations
		
		int anchorX = -1;
		int anchorY = -1;
		
		// Scans column by column and overwrites the anchor on every match, so the last match wins:
		// with matches at (3,5) and (7,2) the anchor is (7,2). Both flag bits must be set.
		for( int i = 0; i < myGrid.xBlocks; ++i )
		{
			for( int j = 0; j < myGrid.yBlocks; ++j )
			{
				if( ((int)myGrid.GetGridFlags(new GridPos(i,j)) & (int)GridFlags.Flyable) > 0 &&
					((int)myGrid.GetGridFlags(new GridPos(i,j)) & (int)GridFlags.Passable) > 0 )
				{
					anchorX = i;
					anchorY = j;
				}
			}
		}
		
		// anchorX stays -1 when no cell has both flags, and then only the base placement runs.
		if( anchorX > -1 )
		{
			// place troll
			GridPos anchorPos = new GridPos(anchorX, anchorY);
			
			myGrid.SetGridFlags( anchorPos, 
			                     myGrid.GetGridFlags(anchorPos) | GridFlags.Occupied );
			
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), 5, myGrid, anchorPos, null));
			
			// place sign
			string msg = TextManager.getTextManager().GetText("Signpost_Blurb");
			string readMsg = TextManager.getTextManager().GetText("Signpost_Read");
			
			// Starts on the anchor and stays there if no check below applies. The checks run in
			// order and later ones overwrite earlier ones, so an up/down placement beats a
			// left/right one: player at (2,9), anchor (7,5), with both cells clear, gives (6,5)
			// and then (7,6).
			GridPos signpostPos = new GridPos(anchorX, anchorY);
			
			if( playerPos.x < anchorX && myGrid.IsClear(anchorX-1, anchorY) )
			{
				signpostPos = new GridPos(anchorX-1, anchorY);
			}
			
			if( playerPos.x > anchorX && myGrid.IsClear(anchorX+1, anchorY) )
			{
				signpostPos = new GridPos(anchorX+1, anchorY);
			}
			
			if( playerPos.y > anchorY && myGrid.IsClear(anchorX, anchorY+1) )
			{
				signpostPos = new GridPos(anchorX, anchorY+1);
			}
			
			if( playerPos.y < anchorY && myGrid.IsClear(anchorX, anchorY-1) )
			{
				signpostPos = new GridPos(anchorX, anchorY-1);
			}
			
			EventManager.AddEvent(new SignpostSpawnEvent(	myGrid, signpostPos,
															TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Sign")));
			
			myGrid.SetGridFlags( signpostPos, 
			                     myGrid.GetGridFlags(signpostPos) | GridFlags.Occupied );
		}
		
		// Runs after the troll cell and signpost cell have been flagged Occupied.
		base.PlaceEnemies( _placeWeight, _upperBound );
	}
}
