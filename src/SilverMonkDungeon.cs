/*
 * Reworks the swamp dungeon into a single-boss variant with no region pools. It has a fixed
 * five-glyph pool extended by kingdom buildings, and altars limited to the gods left after six are
 * removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class SilverMonkDungeon : IckSwampDungeon
{
	
	public SilverMonkDungeon() : base()
	{
		enemyToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverMonkBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again so only this boss is in the list when base.PlaceEnemies runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverMonkBoss));
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces whatever base.SetGlyphs put in the pool rather than adding to it.
		glyphPool = new List<Type>(){
			typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph),
			typeof(MightGlyph),
			typeof(KnockBackGlyph)
		};
		// Each building's glyph types are appended, so a type that is already listed appears more
		// than once.
		foreach(BuildingBase a in KingdomManager.kingdom.Buildings)
		{
			glyphPool.AddRange(a.GlyphTypes);
		}
	}
	
	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodTikkiTooki));
		godTypeList.Remove(typeof(GodPactmaker));
		if(godTypeList.Count >= 1)
		{
			// 2 plus one per Church_Conjunction preparation, capped at the gods left. For example,
			// 2 preparations with 3 gods left gives min(4,3) = 3.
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
}
