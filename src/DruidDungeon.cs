/*
 * Sets up a hard forest dungeon. The constructor sets regions, equal lower and upper enemy bounds,
 * toughness and the druid boss. Build replaces the enemy list with five fixed types, generates a
 * standard forest level and registers a handler.
 */
using UnityEngine;

public class DruidDungeon : DungeonBuilderBase
{
	public DruidDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));

		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.2f;

		bossTypeList.Add(typeof(DruidBoss));

		difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(ForestTroll));
		enemyTypeList.Add(typeof(Imp));
		
		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new ForestTileset(), _isRoot );

		EventManager.AddHandler(new DruidDungeonHandler());
	}
}
