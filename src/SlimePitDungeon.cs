/*
 * Sets up a hard swamp island level with two fixed bosses. Build runs base.Build, sets seven fixed
 * enemy types plus one random pick from InfoCarrier, generates the level and registers its
 * handler. The constructor's boss list is left as it is.
 */
using System;

public class SlimePitDungeon : DungeonBuilderBase
{
	
    public SlimePitDungeon()
    {
        enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.2f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		bossTypeList.Add(typeof(MeatManBoss));
		bossTypeList.Add(typeof(GooBlobBoss));
		
		difficultyRating = Difficulty.Hard;
    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// Only the enemy list is rebuilt; MeatManBoss and GooBlobBoss from the constructor remain
		// the only bosses.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(AcidBlob));
		enemyTypeList.Add(typeof(CubeBlob));
		enemyTypeList.Add(typeof(SlimeBlob));
        enemyTypeList.Add(typeof(SlimeZombie));

		// Requires EnemyTypes to be non-empty; the integer Random.Range excludes its upper bound,
		// so the index stays in range.
		int enemyRandNum = UnityEngine.Random.Range( 0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
	
		BuildLevel(_gridManager, new IslandGenerator(20,20,3.0f,4.0f,true,true,0,false),new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler( new SlimePitHandler() );
	}
}
