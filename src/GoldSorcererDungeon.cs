/*
 * Builds a gold-tier symmetric level with a sorcerer boss, tougher enemies and five enemy types
 * set before BuildLevel runs. SetGlyphs replaces the glyph pool with nine fixed glyphs plus those
 * of the kingdom's buildings. PlaceAltars trims the shared god list and queues altars, one more
 * for each Church_Conjunction preparation.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold sorcerer dungeon.
/// </summary>
public class GoldSorcererDungeon : DungeonBuilderBase
{
    public GoldSorcererDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyToughness = 1.4f;
        bossTypeList.Add(typeof(GoldSorcererBoss));

        trophyDrops = false;
    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Set after base.Build so this false is the value that remains.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Djinn));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(SorcererBlade));
        enemyTypeList.Add(typeof(SilverSorcererGooBlob));
        enemyTypeList.Add(typeof(Imp));

        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 3, false, false), new EgyptDeepTileset(), _isRoot);
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // The base pool is thrown away; only this list and the building glyphs remain.
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof (KnockBackGlyph), typeof(WallBlastGlyph), 
            typeof(MightGlyph), typeof(FirstStrikeGlyph), typeof(PetrifyGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph) };
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
        glyphPriority = 2;
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodTaurog));

        // No altar is queued when every god has been removed. Otherwise the count is the smaller
        // of the altar amount and the gods left, e.g. 3 wanted with 2 gods left gives 2.
        if (godTypeList.Count >= 1)
        {
            int altarAmount = 2;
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
