/*
 * Defines a hard tundra dungeon with a goat set-piece child and a cult boss. Build gives it a
 * fixed enemy list in which Cultist fills three entries, adds up to two random extra enemy types,
 * and builds the level with an open-area generator and ice-cave tiles.
 */
using UnityEngine;

public class CultDungeon : DungeonBuilderBase
{
	public CultDungeon() : base()
	{
		enemyLowerBound = 0.4f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.1f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));

		childDungeons.Add(new CultGoatSetPiece());

		bossTypeList.Add(typeof(CultBoss1));

		difficultyRating = Difficulty.Hard;
	}


	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Zombie));
		
		int index = Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		
		enemyTypeList.Add( InfoCarrier.GetInfoCarrier().EnemyTypes[index] );
		
		// The second draw is added only when its index differs from the first. With a single
		// available type both draws are 0, so only one extra is added.
		int index2 = Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);

		if( index2 != index )
		{
			enemyTypeList.Add( InfoCarrier.GetInfoCarrier().EnemyTypes[index2] );
		}
		
		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new IceCaveTileset(), _isRoot );
	}
}
