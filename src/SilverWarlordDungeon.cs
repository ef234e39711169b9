/*
 * Reworks the revenant dungeon into a single-boss variant with no region pools. It registers
 * SilverWarlordHandler and removes the parent's RevenantDungeonHandler once pickups are finalised.
 * It has a fixed five-glyph pool extended by kingdom buildings, and altars limited to the gods
 * left after six are removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class SilverWarlordDungeon : RevenantDungeon
{
	
	public SilverWarlordDungeon() : base()
	{
		enemyToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverWarlordBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Added after base.Build has run.
		EventManager.AddHandler(new SilverWarlordHandler());
	}
	
	protected override void FinalisePickups()
	{
		base.FinalisePickups();
		// Runs after base.FinalisePickups and removes the RevenantDungeonHandler instance that
		// GetHandlerByType finds.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RevenantDungeonHandler)));
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again so only this boss is in the list when base.PlaceEnemies runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverWarlordBoss));
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces the base's pool; each kingdom building's glyph types are appended afterward.
		glyphPool = new List<Type>(){
			typeof(FireballGlyph),
			typeof(SummonGlyph),
			typeof(SwapGlyph),
			typeof(PetrifyGlyph),
			typeof(KnockBackGlyph)
		};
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
		godTypeList.Remove(typeof(GodTaurog));
		godTypeList.Remove(typeof(GodBinlor));
		if(godTypeList.Count >= 1)
		{
			// 2 plus one per Church_Conjunction preparation, capped at the gods left. For example,
			// no preparations with 1 god left gives min(2,1) = 1.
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
