/*
 * A dungeon builder for a standard room level with a damp tileset, drawing on two regions with a
 * 0.6 lower and 0.4 upper enemy bound.
 */
using UnityEngine;
using System.Collections.Generic;

public class HalflingDungeon : DungeonBuilderBase
{
	public HalflingDungeon()
	{
		//modify this to change the distribution
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.4f;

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

		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);
	}
}
