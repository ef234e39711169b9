/*
 * Sets up a dungeon with a fixed three-type enemy list, an Egypt-tileset level and one altar to
 * GodMysteraAnnur. Build lets the base run first and then swaps in the enemy list before
 * BuildLevel. FinalisePickups later moves the altar next to the player before the base finalises.
 */
using UnityEngine;
using System;
public class GoldWizardDungeon : DungeonBuilderBase
{
	public GoldWizardDungeon() : base()
	{
		enemyToughness = 1.0f;
		bossTypeList.Add(typeof(MeatManBoss));
		bossTypeList.Add(typeof(GolemBoss));
		trophyDrops = false;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build, so BuildLevel sees only these three types.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(MeatMan));
		base.BuildLevel(_gridManager, new StandardGenerator(20,20,2,2,false), new EgyptTileset(),_isRoot);
	}
	
	protected override void PlaceAltars()
	{
		AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] {new GodMysteraAnnur()});
	}
	
	protected override void FinalisePickups()
	{
		bool hasAltar = false;
		foreach(SpawnPickupEventBase a in ItemList)
		{
			if(a.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent i = (AltarSpawnEvent)a;
				if(i.god.GetType() == typeof(GodMysteraAnnur))
				{
					hasAltar = true;
					// Random.Range(0,2) on ints gives 0 or 1, so the offset is floor(-0.5*4) = -2
					// or floor(0.5*4) = 2: one of the four diagonal cells two steps from the
					// player.
					int _gridX = UnityEngine.Random.Range(0,2);
					_gridX = Mathf.FloorToInt((_gridX - 0.5f)*4)+GameManager.player.GridPosX;
					int _gridY = UnityEngine.Random.Range(0,2);
					_gridY = Mathf.FloorToInt((_gridY - 0.5f)*4)+GameManager.player.GridPosY;
					int r = 0;
					// A try that falls outside the grid is taken back by r--, so only in-bounds
					// misses count toward 25. After 25 such misses the last pick is kept.
					while(!MyGrid.AllowsItems(_gridX,_gridY) && r<25)
					{ 
						if(r < 25)
						{
							r++;
						}
						_gridX = UnityEngine.Random.Range(0,2);
						_gridX = Mathf.FloorToInt((_gridX - 0.5f)*4)+GameManager.player.GridPosX;
						_gridY = UnityEngine.Random.Range(0,2);
						_gridY = Mathf.FloorToInt((_gridY - 0.5f)*4)+GameManager.player.GridPosY;
						if(!MyGrid.InBounds(_gridX,_gridY))
						{
							r--;
						}
					}
					i.gridX = _gridX;
					i.gridY = _gridY;
				}
			}
		}
		base.FinalisePickups();
	}
}
