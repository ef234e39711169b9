/*
 * Sets up a hard tundra level built by a symmetry generator. It has a fixed boss plus a random
 * one, and five fixed enemies plus a random one. One illusion orb item is added before the
 * standard pickups are finalised, and no event handler is registered.
 */
using System;

public class SteelHallDungeon : DungeonBuilderBase
{
	
    public SteelHallDungeon()
    {
        enemyLowerBound = 0.6f;
		enemyUpperBound = 0.5f;
		enemyToughness = 1.2f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));
		
		bossTypeList.Add( typeof(AnimatedArmourBoss));

		addRandom = true;
		
		difficultyRating = Difficulty.Hard;
    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(IllusionNaga));
		enemyTypeList.Add(typeof(SteelGolem));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Warlock));
		
		int enemyRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyRandNum]);

		// Appended beside AnimatedArmourBoss, since the boss list is not cleared in Build.
		int bossRandNum = UnityEngine.Random.Range(0,InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossRandNum]);
		
        BuildLevel(_gridManager, new SymmetryGenerator(20,20,4,4),new NecroTileset(), _isRoot);
	}
	
	/// <summary>
	/// Queues a single ItemSpawnEvent at GridPos(-1,-1), whose chooser is built from
	/// IllusionOrbItem alone, then lets the base add its pickups.
	/// </summary>
	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(ItemSpawnEvent),new object[] {MakeTypeChooser(typeof(IllusionOrbItem))}, new GridPos(-1,-1));
		base.FinalisePickups();
	}
	
}
