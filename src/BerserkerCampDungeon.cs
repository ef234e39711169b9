/*
 * Sets up a hard tundra dungeon. The constructor fixes enemy bounds, toughness, regions and a
 * first boss type. Build then fills the enemy list, appends one random boss type, generates an
 * ice-cave river level and registers a handler given the grid.
 */
using UnityEngine;

public class BerserkerCampDungeon : DungeonBuilderBase
{
	public BerserkerCampDungeon() : base()
	{
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.45f;
		enemyToughness = 1f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));

		bossTypeList.Add(typeof(BerserkerBoss));

		addRandom = true;

		difficultyRating = Difficulty.Hard;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(BerserkerEnemy));
		enemyTypeList.Add(typeof(IceTroll));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(ViperSerpent));
		enemyTypeList.Add(typeof(Wraith));
		
		// Random.Range with int arguments excludes the upper bound, so index runs from 0 to
		// Count-1; BossTypes must not be empty. The draw is appended to the constructor's
		// BerserkerBoss, since bossTypeList is not cleared here.
		int index = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);

		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[index]);

		base.BuildLevel(_gridManager, new StandardRiverGenerator(18, 18, 3, 3, 2), new IceCaveTileset(), _isRoot );
		EventManager.AddHandler(new BerserkerCampHandler(myGrid));
	}
}
