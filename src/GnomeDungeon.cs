/*
 * A dungeon builder for an open cave level, drawing on two regions with equal enemy lower and
 * upper bounds.
 */
using UnityEngine;

public class GnomeDungeon : DungeonBuilderBase
{
	public GnomeDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.5f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// After the base Build, the enemy types are replaced with InfoCarrier's list, and
		// toughness drops to 0.8 until StimulateEconomyQuest is completed.
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

		if(!KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyQuest)))
			enemyToughness = 0.8f;

		Tileset tileset = new CaveTileset();

		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 2, 5, false), tileset, _isRoot);
	}
}
