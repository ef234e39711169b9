/*
 * Four general dungeons share one pattern. The constructor sets enemy bounds, toughness and
 * city-surround regions. Build runs base.Build, then uses every enemy type in InfoCarrier as the
 * enemy list before generating the level. They differ in generator, tileset and tuning, and only
 * DoubleBossDungeon fills its boss list, with two different random bosses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DoubleBossDungeon: DungeonBuilderBase
{
    public DoubleBossDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.1f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));
		
		difficultyRating = Difficulty.Hard;
    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		// The whole InfoCarrier enemy list is copied in, so any type it holds can appear.
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		bossTypeList.Clear();
		
		int randNum1 = 0;
		int randNum2 = 0;
		
		// Both indices start at 0, so the loop always draws at least once and repeats until the
		// two differ. It needs at least two BossTypes: with one, both draws are always 0 and the
		// loop keeps running.
		while( randNum1 == randNum2 )
		{
			randNum1 = UnityEngine.Random.Range( 0, InfoCarrier.GetInfoCarrier().BossTypes.Count );
			randNum2 = UnityEngine.Random.Range( 0, InfoCarrier.GetInfoCarrier().BossTypes.Count );
		}
		
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[randNum1]);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[randNum2]);


		BuildLevel(_gridManager, new IslandGenerator(20,20,4.0f,5.0f,false,false,0,true),new DungeonDampTileset(), _isRoot);
	}
}

public class IslandDungeon: DungeonBuilderBase
{
    public IslandDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.1f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));
		
		difficultyRating = Difficulty.Hard;
    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		// No boss types are added here, and the constructor adds none either.
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		BuildLevel(_gridManager, new IslandGenerator(20,20,4.0f,5.0f,false,false,0,true),new DungeonDampTileset(), _isRoot);
    }
}


public class RankedDungeon: DungeonBuilderBase
{
    public RankedDungeon()
    {
        // The widest enemy bounds and the highest toughness of these four dungeons.
        enemyLowerBound = 0.1f;
        enemyUpperBound = 0.95f;
        enemyToughness = 1.4f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));
		
		difficultyRating = Difficulty.Hard;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		BuildLevel(_gridManager, new StandardGenerator(20,20,3,3),new DungeonPainTileset(), _isRoot);
    }
}


public class SmallDungeon: DungeonBuilderBase
{
    public SmallDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.1f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));
		
		difficultyRating = Difficulty.Hard;
    }


    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		// Same generator and tileset as RankedDungeon, with 17,17 in place of 20,20 and milder
		// tuning.
		BuildLevel(_gridManager, new StandardGenerator(17,17,3,3),new DungeonPainTileset(), _isRoot);
    }
}
