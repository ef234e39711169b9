/*
 * Builds a labyrinth dungeon on the necro tileset with a four-type enemy list. Before normal
 * placement it queues nine zombie spawns and gives a fixed nine-glyph pool with glyphPriority 2.
 * Mana pickups are replaced by health potions and attack pickups, and no altars are placed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class SilverPriestDungeon : DungeonBuilderBase
{
	
	public SilverPriestDungeon() : base()
	{
		enemyLowerBound = 0.3f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.4f;
		bossTypeList.Add(typeof(SilverPriestBoss));
	}
		
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build, so BuildLevel uses only these four types.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));
		base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true,3,20, true),new NecroTileset(),_isRoot);
	}
	
	protected override void PlaceAltars()
	{
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces the base's pool; each kingdom building's glyph types are then appended.
		glyphPool = new List<Type>(){
			typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(SummonGlyph),
			typeof(SwapGlyph)
		};
		foreach(BuildingBase a in KingdomManager.kingdom.Buildings)
		{
			glyphPool.AddRange(a.GlyphTypes);
		}
		glyphPriority = 2;
	}
	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		// j runs from 1 to 9, one Zombie spawn per value, each at a default GridPos and queued
		// before base.PlaceEnemies.
		for(int j = 1; j<10;j++)         
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), j, myGrid, new GridPos(),null));
		}
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
	public override void PopulatePickups()
	{
		base.PopulatePickups();
		// Collected first and removed in a second loop, so itemList is not changed while it is
		// being enumerated.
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
			if(a is ItemSpawnEvent && ((ItemSpawnEvent)a).item.GetType() == typeof(ManaPotionItem))
			{
				AddItemEvent(typeof(ItemSpawnEvent),new System.Object[]{MakeTypeChooser(typeof(HealthPotionItem))});
			}
			if(a.GetType() == typeof(ManaSpawnEvent))
			{
				// Unlike the mana potions, which become health potions, each ManaSpawnEvent
				// becomes an AttackSpawnEvent. For example, 1 potion and 2 mana spawns become 1
				// health potion and 2 attack spawns.
				AddItemEvent(typeof(AttackSpawnEvent),new System.Object[]{});
			}
		}
	}
}
