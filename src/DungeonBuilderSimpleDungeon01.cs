/*
 * Defines three dungeon builders that each pick a level generator and tileset and pass them to
 * BuildLevel; they differ in the enemy and boss types they register. SimpleDungeon01 sets its
 * tuning values in the constructor. It takes its enemy list from InfoCarrier after running the
 * base Build, and it queues three fixed items before the base pickup step. StandardDungeon and
 * StandardDungeon2 fill their enemy lists inside Build, just before BuildLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SimpleDungeon01 : DungeonBuilderBase
{
	public SimpleDungeon01()
	{
		enemyLowerBound = 0.85f;
		enemyUpperBound = 0.3f;
		enemyToughness = 0.8f;


		bossLevel = 8;

		bossTypeList.Add(typeof(GoblinBoss));

		randomDraw = true;

		difficultyRating = Difficulty.Easy;



	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// Clearing first leaves the list holding only InfoCarrier's types, even if base.Build or
		// an earlier call already filled it.
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new DungeonTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		// Each MakeTypeChooser call wraps a single item type, and all three events are queued
		// before base.FinalisePickups runs.
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(FineSwordItem)) }, new GridPos(-1, -1));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(HealthPendantItem)) }, new GridPos(-1, -1));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(ManaPendantItem)) }, new GridPos(-1, -1));

		base.FinalisePickups();
	}
}


public class StandardDungeon : DungeonBuilderBase
{
	public StandardDungeon()
	{
		childDungeons.Add(new StandardDungeonExpo());

		bossTypeList.Add(typeof(WarlockBoss));
		
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// The five types are appended without a Clear, so any types already in the list stay
		// alongside them.
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(Serpent));
		
		BuildLevel(_gridManager, new LabyrinthGenerator(false), new TilesetDungeonTopDown(), _isRoot);
	}
}




public class StandardDungeon2 : DungeonBuilderBase
{
	public StandardDungeon2()
	{
		bossTypeList.Add(typeof(GorgonBoss));

	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(Imp));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Gorgon));

		BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 2, 4, false), new TilesetDungeonTopDown(), _isRoot);
	}

	public override void PopulatePickups()
	{

		base.PopulatePickups();
	}
}
