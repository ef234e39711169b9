/*
 * Sets up a hard desert dungeon with a dragon boss and a fixed five-type enemy list, built around
 * a central pool with desert tiles. The constructor adds no regions, and Build registers a handler
 * once the level is built.
 */
using UnityEngine;

public class DesertDragonDungeon : DungeonBuilderBase
{
	public DesertDragonDungeon() : base()
	{
		enemyLowerBound = 0.55f;
		enemyUpperBound = 0.30f;
		enemyToughness = 1.15f;

		bossTypeList.Add(typeof(DesertDragonBoss));

		difficultyRating = Difficulty.Hard;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(ThrallBandit));
		enemyTypeList.Add(typeof(Shade));
				
		base.BuildLevel(_gridManager, new CentralPoolGenerator(20, 20, 20, 2, 4, true, 4), new DesertTileset(), _isRoot );

		EventManager.AddHandler(new DesertDragonDungeonHandler());
	}
}
