/*
 * Sets up a dungeon with SilverWizardBoss as its boss type, a fixed enemy roster, an open-area
 * necro-tiled level and a glyph pool widened by kingdom buildings. Build runs the base setup
 * first, then swaps in its own enemies before calling BuildLevel and registering a
 * SilverWizardHandler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SilverWizardDungeon : DungeonBuilderBase
{
    public SilverWizardDungeon()
    {
        bossTypeList.Add(typeof(SilverWizardBoss));

        enemyLowerBound = 0.1f;
        enemyUpperBound = 0.95f;
        enemyToughness = 1f;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        
        // Set after base.Build, so this value overrides anything the base sets.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        // Clearing first drops any enemy types added earlier, so the list holds only the six
        // below.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Goat));
        enemyTypeList.Add(typeof(IllusionNaga));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Warlock));

        BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new NecroTileset(), _isRoot);
        EventManager.AddHandler(new SilverWizardHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // Assigning a new list discards whatever base.SetGlyphs put in the pool, and the building
        // glyphs added next may repeat entries already listed.
        glyphPool = new List<Type>()
        {
            typeof(FireballGlyph), typeof(SummonGlyph), typeof(MightGlyph), typeof(FirstStrikeGlyph), typeof(KnockBackGlyph)
            , typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(RevealGlyph), typeof(SwapGlyph)
        };

        // Grab glyphs conducive to kingdom buildings
        foreach(BuildingBase b in KingdomManager.kingdom.Buildings)
            glyphPool.AddRange(b.GlyphTypes);

        glyphPriority = 2;
    }

    /// <summary>
    /// Don't place altars
    /// </summary>
    protected override void PlaceAltars()
    {      
    }
}
