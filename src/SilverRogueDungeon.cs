/*
 * Builds a cave island dungeon with a six-type enemy list, MineDungeonHandler and three
 * WallCrunchItem pickups near the player. It replaces the base's distance map with straight-line
 * distances from the start cell, and limits altars to the gods left after six are removed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class SilverRogueDungeon : DungeonBuilderBase
{
	
	/// <summary>
	/// With no explicit base call, C# still runs the parameterless DungeonBuilderBase constructor
	/// first.
	/// </summary>
	public SilverRogueDungeon ()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.3f;
		bossTypeList.Add(typeof(SilverRogueBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MinerGoblin));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(Zombie));
		base.BuildLevel(_gridManager, new IslandGenerator(20,20,2f,3f, true, true, 2,false),new CaveTileset(),_isRoot);
		// Registered after BuildLevel has run.
		EventManager.AddHandler(new MineDungeonHandler());
	}
	
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces the base's pool; each kingdom building's glyph types are then appended,
		// duplicates included.
		glyphPool = new List<Type>(){
			typeof(MightGlyph),
			typeof(PetrifyGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph)
		};
		foreach(BuildingBase a in KingdomManager.kingdom.Buildings)
		{
			glyphPool.AddRange(a.GlyphTypes);
		}
	}
	private float GetDistance(GridPos _pos1, GridPos _pos2)
	{
	// Straight-line distance between two grid positions. For example, (0,0) to (3,4) gives 5.
	return Vector2.Distance(new Vector2((float)_pos1.x, (float)_pos1.y), new Vector2((float)_pos2.x, (float)_pos2.y));
	}

	/// <summary>
	/// Every cell's PlacementLevel becomes its floored straight-line distance from _startPos,
	/// ignoring walls, and the largest is returned. For example, (1,1) from (0,0) gives floor(1.41)
	/// = 1. On a grid 20 blocks each way, the corner opposite the start gives floor(26.87) = 26.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
		{
			int _maxDist = 0;
			// The loop below also writes the start cell, with distance 0, so this value ends up
			// the same.
			myGrid.terrain[_startPos.x,_startPos.y].PlacementLevel = 0;
			for (int i = 0; i < myGrid.xBlocks; ++i)
			{
				for (int j = 0; j < myGrid.yBlocks; ++j)
				{
					myGrid.terrain[i,j].PlacementLevel = Mathf.FloorToInt(GetDistance(new GridPos(i,j),new GridPos(_startPos.x, _startPos.y)));
					if(myGrid.terrain[i,j].PlacementLevel > _maxDist)
					{
						_maxDist = myGrid.terrain[i,j].PlacementLevel;
					}
				}
			}
			return _maxDist;
	}
	
	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodTaurog));
		if(godTypeList.Count >= 1)
		{
			// 2 plus one per Church_Conjunction preparation, capped at the gods left. With no such
			// preparation and 5 gods left, 2 altars are placed.
			int _num = 2;
			foreach(BuildingSlot b in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if(b.GetType() == typeof(Church_Conjunction))
				{
					_num++;
				}
			}
			AddMultipleItemEvents(Mathf.Min(_num,godTypeList.Count), typeof(AltarSpawnEvent),new System.Object[]{new Chooser(godTypeList.ToArray(),false)});
		}
	}
	protected override void FinalisePickups()
	{
		// Each position is looked up separately from the player's position before
		// base.FinalisePickups runs.
		GridPos _itemPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] {MakeTypeChooser(typeof(WallCrunchItem))},_itemPos);
		
		_itemPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] {MakeTypeChooser(typeof(WallCrunchItem))},_itemPos);
		
		_itemPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] {MakeTypeChooser(typeof(WallCrunchItem))},_itemPos);
		
		base.FinalisePickups();
	}
}
