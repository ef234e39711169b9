/*
 * Sets up a vicious tundra ice-cave level with a set piece as a child dungeon. Build runs
 * base.Build, sets six fixed enemy types plus one random pick from InfoCarrier, and replaces the
 * boss list with two fixed bosses. It then generates the level and registers its handler.
 */
using UnityEngine;
using System;

public class NamtarDungeon : DungeonBuilderBase
{
	
    public NamtarDungeon()
    {
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.5f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));
		
        childDungeons.Add( new NamtarSetPiece01() );
		
        bossTypeList.Add(typeof(NamtarBoss1));
		
		difficultyRating = Difficulty.Vicious;
		enemyToughness = 1.5f;
    }
	
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Shade));
		enemyTypeList.Add(typeof(ViperSerpent));
		enemyTypeList.Add(typeof(IceTroll));
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(GooBlob));
		
		// The integer Random.Range excludes its upper bound, so this index is valid whenever
		// EnemyTypes is non-empty.
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);

		// Replaces the single boss from the constructor, leaving exactly NamtarBoss1 and
		// NamtarBoss6.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(NamtarBoss1));
		bossTypeList.Add(typeof(NamtarBoss6));
		
		BuildLevel(_gridManager, new StandardGenerator(20,20,5,6),new IceCaveTileset(), _isRoot);
		
        EventManager.AddHandler( new NamtarDungeonHandler() );
    }
}
