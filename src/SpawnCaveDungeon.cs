/*
 * Sets up a hard forest deep-cave level with three fixed bosses. Build runs base.Build, sets five
 * fixed enemy types plus one random pick from InfoCarrier, generates a cave level and registers
 * its handler.
 */
using UnityEngine;
using System;

public class SpawnCaveDungeon : DungeonBuilderBase
{
	
    public SpawnCaveDungeon()
    {
        enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.3f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
        bossTypeList.Add(typeof(MineGoblinBoss2));
        bossTypeList.Add(typeof(MineGoblinBoss1));
        bossTypeList.Add(typeof(MineGoblinBoss));
        
        
		difficultyRating = Difficulty.Hard;
    }
	
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// Only the enemy list is rebuilt here; the three bosses from the constructor are kept
		// unchanged.
		enemyTypeList.Clear();

		enemyTypeList.Add(typeof(CaveSerpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Goblin));
		
		// Requires EnemyTypes to be non-empty, since the integer Random.Range excludes its upper
		// bound.
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
		
        BuildLevel(_gridManager, new CaveGenerator(),new DeepCaveTileset(), _isRoot);

		EventManager.AddHandler( new SpawnCaveHandler() );
	}
}
