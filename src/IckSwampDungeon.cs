/*
 * Sets up a hard swamp dungeon with a naga boss plus one random boss type. After the base
 * placement it scatters plants over clear cells. The plant count is capped by the dirt count, and
 * plant types are drawn from a weighted list that makes the spoon variants rare.
 */
using UnityEngine;
using System.Collections.Generic;

public class IckSwampDungeon : DungeonBuilderBase
{
	public IckSwampDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.4f;
		enemyToughness = 1.2f;
		
		bossLevel = 10;

		bossTypeList.Add(typeof(NagaBoss));
		
		addRandom = true;
		
		difficultyRating = Difficulty.Hard;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(Wraith));


		int index = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[index]);
		
		base.BuildLevel(_gridManager, new SwampGenerator02(20, 20, 20, 2, 5, true), new SwampTileset(), _isRoot );
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{	
		// Runs first here, so enemies are placed before any plant.
		base.PlaceEnemies(_placeWeight, _upperBound);

		// add plants
		int noPlants = 100 + 80;

		// Asks for 180 plants but keeps 80 dirt cells spare. With 200 dirt cells the count drops
		// to 120; with 80 or fewer it drops to zero or below and the loop never runs.
		if( noPlants + 80 > myGrid.CountDirt() )
		{
			noPlants = myGrid.CountDirt() - 80;
		}

		List<System.Type> weakPlants = new List<System.Type>();

		// Fifteen copies of each of six common plants, plus one of each spoon plant, gives 93
		// entries. Each common type has a 15/93 chance and each spoon type a 1/93 chance.
		for( int i = 0; i < 15; ++i )
		{
			weakPlants.Add(typeof(Plant));
			weakPlants.Add(typeof(ErodePlant));
			weakPlants.Add(typeof(PoisonPlant));
			weakPlants.Add(typeof(BarbPlant));
			weakPlants.Add(typeof(ManaBurnPlant));
			weakPlants.Add(typeof(AcidPlant));
		}

		weakPlants.Add(typeof(ManaBurnSpoonPlant));
		weakPlants.Add(typeof(PoisonSpoonPlant));
		weakPlants.Add(typeof(AcidSpoonPlant));

		while( noPlants > 0 )
		{
			--noPlants;

			GridPos plantPos = myGrid.GetRandomClearGridPos();

			myGrid.SetGridFlags( plantPos, 
			                     myGrid.GetGridFlags(plantPos) | GridFlags.Occupied );

			int i = Random.Range(0, weakPlants.Count);

			EventManager.AddEvent(new EnemySpawnEvent(weakPlants[i], 
			                                          11, 
			                                          myGrid, 
			                                          plantPos, 
			                                          null));
		}
	}

}
