/*
 * Reworks the minotaur dungeon into a boss fight that gives the player 10 BerserkerJuiceItem and 5
 * WallCrunchItem and registers SilverBerserkerHandler. Build adds the items and the handler, and
 * PlaceEnemies reshapes the enemy list just before the base places enemies. PopulatePickups swaps
 * mana pickups for health ones, and FinalisePickups removes the parent's MinotaurDungeonHandler
 * once the base has finished.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class SilverBerserkerDungeon : MinotaurDungeon
{
	
	public SilverBerserkerDungeon() : base()
	{
		enemyToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverBerserkerBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		InventoryItem a;
		for(int i = 0;i<10;i++)
		{
			// A new instance is made for each event, so each of the 15 queued grants carries its
			// own item.
			a = new BerserkerJuiceItem();
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), a));
		}
		for(int i = 0;i<5;i++)
		{
			a = new WallCrunchItem();
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), a));
		}
		EventManager.AddHandler(new SilverBerserkerHandler());
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Repeats the constructor's boss reset, so the list holds only this boss whenever
		// placement runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverBerserkerBoss));
		enemyTypeList.Add(typeof(AcidPlant));
		enemyTypeList.Add(typeof(ErodePlant));
		enemyTypeList.Add(typeof(PoisonPlant));
		enemyTypeList.Remove(typeof(Gorgon));
		enemyTypeList.Remove(typeof(Goblin));
		enemyTypeList.Add(typeof(Djinn));
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphNumber = 0;
	}
	
	public override void PopulatePickups()
	{
		base.PopulatePickups();
		// Matches are gathered first and removed in a second loop, so itemList is never changed
		// while it is being enumerated.
		List<SpawnPickupEventBase> removeList = new List<SpawnPickupEventBase>();
		foreach(SpawnPickupEventBase a in itemList)
		{
			if(a.GetType() == typeof(ItemSpawnEvent))
			{
				if(((ItemSpawnEvent)a).item.GetType() == typeof(ManaPotionItem))
				{
					removeList.Add(a);
				}
			}
			if(a.GetType() == typeof(ManaSpawnEvent))
			{
				removeList.Add(a);
			}
		}
		foreach(SpawnPickupEventBase a in removeList)
		{
			itemList.Remove(a);
			// Each removed entry is replaced one for one. For example, 2 mana potions and 1
			// ManaSpawnEvent become 2 health potion spawns and 1 HealthSpawnEvent.
			if(a is ItemSpawnEvent && ((ItemSpawnEvent)a).item.GetType() == typeof(ManaPotionItem))
			{
				AddItemEvent(typeof(ItemSpawnEvent),new System.Object[]{MakeTypeChooser(typeof(HealthPotionItem))});
			}
			if(a.GetType() == typeof(ManaSpawnEvent))
			{
				AddItemEvent(typeof(HealthSpawnEvent),new System.Object[]{});
			}
		}
	}
	
	protected override void PlaceAltars()
	{
	}
	
	protected override void FinalisePickups()
	{
		base.FinalisePickups();
		// Runs after base.FinalisePickups and removes whichever MinotaurDungeonHandler instance
		// GetHandlerByType finds.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MinotaurDungeonHandler)));
	}
}
