/*
 * Reuses the spawn cave layout for a gold-tier blood mage level. The constructor sets a single
 * boss and empties the region pools, and PlaceAltars queues nothing. SetGlyphs swaps in a fixed
 * glyph pool extended by the kingdom's buildings, and Build registers a GoldBloodMageHandler after
 * the base build.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Gold blood mage dungeon.  Built on the spawn cave layout with a blood mage boss, no altars and a fixed glyph pool.
/// </summary>
public class GoldBloodMageDungeon : SpawnCaveDungeon
{
    public GoldBloodMageDungeon() : base()
    {
        trophyDrops = false;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBloodMageBoss));

        regionPool.Clear();
        secretRegionPool.Clear();
    }

    protected override void PlaceAltars()
    { 
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // The base pool is discarded, then each building's glyph types are appended, duplicates
        // included.
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof(KnockBackGlyph), typeof(FirstStrikeGlyph), typeof(MightGlyph), typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph) };
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
        glyphPriority = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        
        EventManager.AddHandler(new GoldBloodMageHandler());
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Reset just before the base placement so the blood mage boss is the only boss type it
        // sees, whatever the list holds by now.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBloodMageBoss));
        
        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
