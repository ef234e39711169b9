/*
 * Builds a desert island dungeon on the Egypt tileset with a six-type enemy list. It uses a fixed
 * nine-glyph pool extended by kingdom buildings with glyphPriority 2, and altars limited to the
 * gods left after six are removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class SilverSorcererDungeon : DungeonBuilderBase
{
	
	public SilverSorcererDungeon():base()
	{	
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		bossTypeList.Add(typeof(SilverSorcererBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build, so BuildLevel sees only these six types.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(GoldSorcererGooBlob));
		enemyTypeList.Add(typeof(Imp));
		base.BuildLevel(_gridManager, new IslandGenerator(20,20,2f,5f, true, false, 0,true),new EgyptTileset(),_isRoot);
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces the base's pool outright. Kingdom buildings' glyph types are appended after it,
		// so repeats are possible.
		glyphPool = new List<Type>(){
			typeof(FireballGlyph),
			typeof(WallBlastGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph)
		};
		foreach(BuildingBase a in KingdomManager.kingdom.Buildings)
		{
			glyphPool.AddRange(a.GlyphTypes);
		}
		// Set after the pool is filled.
		glyphPriority = 2;
	}
	
	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodPactmaker));
		godTypeList.Remove(typeof(GodTaurog));
		// Skipped entirely when all gods have been removed.
		if(godTypeList.Count >= 1)
		{
			// 2 plus one per Church_Conjunction preparation, capped at the gods left. For example,
			// 1 preparation with 2 gods left gives min(3,2) = 2.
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
