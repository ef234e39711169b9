/*
 * Defines a vicious forest island dungeon with a set-piece child, a fixed six-type enemy list and
 * a handler. Its boss list is reset inside Build.
 */
using UnityEngine;

public class DragonIsleDungeon : DungeonBuilderBase
{
	public DragonIsleDungeon() : base()
	{
		enemyLowerBound = 0.70f;
		enemyUpperBound = 0.40f;
		enemyToughness = 1.4f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));

		childDungeons.Add(new DragonIsleSetPiece());

		bossTypeList.Add(typeof(DragonSpawnBoss));

		difficultyRating = Difficulty.Vicious;
	}
	

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(ForestTroll));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Zombie));
		
		// Clearing drops the constructor's entry and refills the list with exactly these two
		// types, so repeated Build calls do not grow it.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(DragonSpawnBoss));
		bossTypeList.Add(typeof(DragonIsleBoss));

		
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4, 5, false, false, 0, true), new ForestTileset(), _isRoot );

		EventManager.AddHandler(new DragonIsleHandler());
	}
}
