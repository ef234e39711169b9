/*
 * Reworks the dragon isle dungeon into a tougher single-boss fight with no child dungeons or
 * region pools. It removes DragonIsleHandler after building and uses a fixed five-type enemy list.
 * One altar to GodTaurog is queued by PlaceAltars, and FinalisePickups moves it beside the player.
 */
using UnityEngine;
using System;
public class SilverPaladinDungeon : DragonIsleDungeon
{
	
	public SilverPaladinDungeon():base()
	{
		enemyToughness = 1.3f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverPaladinBoss));
		childDungeons.Clear();
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager,_isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Runs after base.Build and removes the DragonIsleHandler instance that GetHandlerByType
		// finds.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(DragonIsleHandler)));
	}
	
	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverPaladinBoss));
		// The base's enemy types are discarded, so only these five are placed.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(SteelGolem));
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
	
	protected override void PlaceAltars()
	{
		AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] {new GodTaurog()});
	}
	
	protected override void FinalisePickups()
	{
		bool hasAltar = false;
		foreach(SpawnPickupEventBase a in ItemList)
		{
			if(a.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent i = (AltarSpawnEvent)a;
				if(i.god.GetType() == typeof(GodTaurog))
				{
					hasAltar = true;
					// Range(0,2) gives 0 or 1, so each axis is offset by -2 or 2. The altar goes
					// to one of the four diagonal cells two steps from the player.
					int _gridX = UnityEngine.Random.Range(0,2);
					_gridX = Mathf.FloorToInt((_gridX - 0.5f)*4)+GameManager.player.GridPosX;
					int _gridY = UnityEngine.Random.Range(0,2);
					_gridY = Mathf.FloorToInt((_gridY - 0.5f)*4)+GameManager.player.GridPosY;
					int r = 0;
					// Out-of-bounds tries are undone by r--, so only in-bounds misses count toward
					// 25. After 25 of them the last pick is kept.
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
