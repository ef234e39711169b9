/*
 * Sets up a hard desert labyrinth level with two fixed bosses plus a random one. Its enemy list
 * repeats its first four types. Its handler receives the built grid. Five extra golems are queued
 * before the standard pickups are finalised.
 */
using System;

public class RockGardenDungeon : DungeonBuilderBase
{
	
	public RockGardenDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.4f;
		enemyToughness = 1.0f;
		
	    bossTypeList.Add(typeof(RockGardenBoss1));
	    bossTypeList.Add(typeof(RockGardenBoss2));
        
		addRandom = true;
		
		difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager,_isRoot);
		
		// The first four types are listed twice, so they fill eight of the fourteen fixed entries
		// before the plant types and the random extra are added.
		enemyTypeList.Clear();

        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(RockTroll));
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(RockTroll));
        enemyTypeList.Add(typeof(AcidSpoonPlant));
        enemyTypeList.Add(typeof(ManaBurnSpoonPlant));
        enemyTypeList.Add(typeof(PoisonSpoonPlant));
        enemyTypeList.Add(typeof(AcidPlant));
        enemyTypeList.Add(typeof(ManaBurnPlant));
        enemyTypeList.Add(typeof(PoisonPlant));
		
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
		
		// Not cleared first, so the boss list ends with both constructor bosses plus this random
		// pick.
		int bossRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossRandNum]);
		
		BuildLevel(_gridManager,new LabyrinthGenerator(true), new DesertTileset(), _isRoot);

		// The handler is built after BuildLevel, so it receives myGrid as it stands once the level
		// is generated.
		EventManager.AddHandler( new RockGardenHandler(myGrid) );
	}
    /// <summary>
    /// Queues five separate EnemySpawnEvents, each for one Golem at GridPos(-1,-1), before the base
    /// pickups run.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(-1,-1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(-1,-1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(-1,-1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(-1,-1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(-1,-1)));
        base.FinalisePickups();
    }
}
