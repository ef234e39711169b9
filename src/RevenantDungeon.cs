/*
 * Sets up a hard swamp cave level around a fixed boss. Build runs base.Build and sets six fixed
 * enemy types. It then appends one random enemy and one random boss from InfoCarrier, generates
 * the level and registers its handler.
 */
using System;

public class RevenantDungeon : DungeonBuilderBase
{
	
    public RevenantDungeon()
    {
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.0f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
        bossTypeList.Add(typeof(RevenantGorgonBoss));
		
        addRandom = true;
		
		difficultyRating = Difficulty.Hard;

    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
		base.Build(_gridManager,_isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Goblin));
		
		enemyTypeList.Add(typeof(MeatMan));
		
		// Requires EnemyTypes to be non-empty; the integer Random.Range excludes its upper bound.
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);
		
		// bossTypeList is not cleared, so RevenantGorgonBoss stays and the random pick is added
		// next to it. The pick can be the same type again if BossTypes contains it.
		int bossRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossRandNum]);
		
        BuildLevel(_gridManager, new CaveGenerator(),new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler( new RevenantDungeonHandler() );
	}
}
