/*
 * Sets up a hard cave labyrinth level. The constructor sets the enemy bounds, toughness, forest
 * regions and a fixed boss. Build runs base.Build first, then refills the enemy list, adds random
 * picks from InfoCarrier, generates the level and registers its handler.
 */
using UnityEngine;
using System;

public class MinotaurDungeon : DungeonBuilderBase
{
	
    public MinotaurDungeon()
    {
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.3f;
		enemyToughness = 1.3f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
        bossTypeList.Add(typeof(MinotaurBoss));
		
        addRandom = true;
		
		difficultyRating = Difficulty.Hard;
		
    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager,_isRoot);
		
		// Clearing first means the level uses exactly these five fixed types plus one random
		// extra, whatever base.Build left in the list.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Goblin));
		
		// The integer form of Random.Range excludes its upper bound, so the index is valid
		// whenever EnemyTypes is non-empty.
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
		
		// bossTypeList is not cleared, so MinotaurBoss from the constructor stays and one random
		// boss type is appended beside it.
		int bossRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossRandNum]);
		
        BuildLevel(_gridManager, new LabyrinthGenerator(true), new CaveTileset(), _isRoot);

		EventManager.AddHandler( new MinotaurDungeonHandler() );
	}
}
