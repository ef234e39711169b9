/*
 * Sets up a hard desert labyrinth level whose boss list changes at build time: the constructor
 * registers ChangelingBossDummy, and Build replaces it with ChangelingBoss plus a random boss. The
 * handler is registered before BuildLevel, and a ShiftingDungeonEvent on the grid is queued after
 * it. As in OasisDungeon, each block's PlacementLevel is its floored straight-line distance from
 * the start.
 */
using System;

public class ShiftingDungeon : DungeonBuilderBase
{
	
	public ShiftingDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		enemyLowerBound = 0.05f;
		enemyUpperBound = 1.0f;
		enemyToughness = 1.3f;
		
	    bossTypeList.Add( typeof(ChangelingBossDummy) );
        	
		addRandom = true;
		
		difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager,_isRoot);
		
		// Discards the constructor's dummy boss before the real boss and the random pick are
		// added.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(ChangelingBoss));
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Changeling01));
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(Wraith));
		
		// Two random extras are drawn. The second is added only when its index differs, so the
		// list gains one or two extra types and never the same index twice.
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
		
		int enemyRandNum2 = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);

		if( enemyRandNum2 != enemyRandNum)
		{
			enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum2]);
		}

		int bossRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossRandNum]);

		EventManager.AddHandler( new ShiftingDungeonHandler() );
		
		BuildLevel(_gridManager, new LabyrinthGenerator(false),new EgyptTileset(), _isRoot);

		// Queued after BuildLevel, so the event is built with the grid the level was generated on.
		EventManager.AddEvent( new ShiftingDungeonEvent( myGrid ) );
	}
	
	private float GetDistance( GridPos _pos1, GridPos _pos2 )
	{
		return UnityEngine.Vector2.Distance(new UnityEngine.Vector2(_pos1.x,_pos1.y), new UnityEngine.Vector2(_pos2.x,_pos2.y));
	}
	
	/// <summary>
	/// From start (2,2), block (5,6) gets FloorToInt(5.0) = 5. The largest such value over the
	/// whole grid is returned.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int maxDistance = 0;
		myGrid.terrain[_startPos.x,_startPos.y].PlacementLevel = 0;
		for( int x = 0; x < myGrid.xBlocks; x++ )
		{
			for( int y = 0; y < myGrid.yBlocks; y++ )
			{
				myGrid.terrain[x,y].PlacementLevel = UnityEngine.Mathf.FloorToInt(GetDistance( new GridPos(x,y),new GridPos(_startPos.x,_startPos.y) ));
				if( myGrid.terrain[x,y].PlacementLevel > maxDistance )
				{
					maxDistance = myGrid.terrain[x,y].PlacementLevel;
				}
			}
		}
		return maxDistance;
	}
}
