/*
 * Reuses the rock garden layout for a gold-tier warlord level with four boss types and no regions.
 * Build adds a GoldWarlordHandler after the base build. FinalisePickups removes the
 * RockGardenHandler only after the base finalising is done, so that handler stays registered until
 * then. PlaceEnemies resets both the boss and enemy lists right before the base placement, and
 * PlaceAltars trims the god list and queues altars.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold warlord dungeon.  Built on the rock garden layout with four warlord bosses and its own handler in place of the rock garden one.
/// </summary>
public class GoldWarlordDungeon : RockGardenDungeon
{
    public GoldWarlordDungeon() : base()
    {
        trophyDrops = false;
        enemyToughness = 1f;
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldWarlordBoss));
        bossTypeList.Add(typeof(GoldWarlordBoss01));
        bossTypeList.Add(typeof(GoldWarlordBoss02));
        bossTypeList.Add(typeof(GoldWarlordBoss03));

        regionPool.Clear();
        secretRegionPool.Clear();
    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Set after base.Build so this false is the value left.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.AddHandler(new GoldWarlordHandler(myGrid));
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RockGardenHandler)));
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // The base pool is discarded; building glyphs are appended afterwards with duplicates
        // kept.
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof(WallBlastGlyph), typeof(FirstStrikeGlyph), typeof(KnockBackGlyph),
            typeof(PetrifyGlyph), typeof(MightGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph)};
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
        glyphPriority = 2;
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Both lists are rebuilt here, not only in the constructor, so the base placement sees
        // exactly these four bosses and seven enemy types.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldWarlordBoss));
        bossTypeList.Add(typeof(GoldWarlordBoss01));
        bossTypeList.Add(typeof(GoldWarlordBoss02));
        bossTypeList.Add(typeof(GoldWarlordBoss03));

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(RockTroll));
        enemyTypeList.Add(typeof(AcidHornPlant));
        enemyTypeList.Add(typeof(ManaBurnHornPlant));
        enemyTypeList.Add(typeof(PoisonHornPlant));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodBinlor));

        if (godTypeList.Count >= 1)
        {
            int altarAmount = 2;
            // Each Church_Conjunction preparation adds one altar, so one of them gives 3, capped
            // by the gods left after the six removals above.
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
