/*
 * Reuses the slime pit layout for a gold-tier monk level. The constructor and PlaceEnemies both
 * set the monk boss as the only boss type. SetGlyphs replaces the glyph pool with five glyphs plus
 * those of the kingdom's buildings, PlaceShops is empty, and PlaceAltars trims the god list before
 * queueing altars.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Gold monk dungeon.  Built on the slime pit layout with a monk boss and no shops.
/// </summary>
public class GoldMonkDungeon : SlimePitDungeon
{
    public GoldMonkDungeon() : base()
    {
        trophyDrops = false;
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldMonkBoss));

        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof(RevealGlyph), typeof(SwapGlyph), typeof(MightGlyph), typeof(KnockBackGlyph)};
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Repeated here so the base placement sees only the monk boss, whatever the list holds by
        // now.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldMonkBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void PlaceShops()
    {
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodPactmaker));

        if (godTypeList.Count >= 1)
        {
            int altarAmount = 2;
            // Each preparation whose exact type is Church_Conjunction adds one altar, so two of
            // them give 4. The total is still capped by the number of gods left.
            foreach (BuildingSlot item in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (item.GetType() == typeof(Church_Conjunction))
                {
                    altarAmount += 1;
                }       
            }

            AddMultipleItemEvents(Mathf.Min(altarAmount, godTypeList.Count),
                typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }
}
