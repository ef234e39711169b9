/*
 * Reuses the thief gateway layout for a gold-tier paladin level with one boss, tougher enemies and
 * no child dungeons or regions. PlaceAltars queues a single Earthmother altar. FinalisePickups
 * later finds that queued event in ItemList and rewrites its grid position to a cell near the
 * player before the base class finalises the pickups. The altar must therefore already be queued
 * when FinalisePickups runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold paladin dungeon.  Built on the thief gateway layout without child dungeons or regions,
/// with an Earthmother altar placed next to the player.
/// </summary>
public class GoldPaladinDungeon : ThiefGatewayDungeon
{
    public GoldPaladinDungeon() : base()
    {
        trophyDrops = false;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldPaladinBoss));

        enemyToughness = 1.2f;
        childDungeons.Clear();
        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
    }

    protected override void PlaceAltars()
    {
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() });
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Replaces the base pool outright; building glyphs are appended afterwards, duplicates
        // kept.
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof (MightGlyph), typeof(FirstStrikeGlyph), typeof(KnockBackGlyph), typeof(PetrifyGlyph),
            typeof(WallBlastGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph)};
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
        glyphPriority = 2;
    }
    
    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase _event in ItemList)
        {
            if (_event.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)_event;
                // Only an event of exact type AltarSpawnEvent whose god is exactly GodEarthmother
                // is moved; other altars keep their positions.
                if (altarEvent.god.GetType() == typeof(GodEarthmother))
                {
                    // Random.Range(0, 2) yields 0 or 1, which (v - 0.5) * 4 and floor map to -2 or
                    // 2. The altar therefore goes two cells diagonally from the player, e.g. a
                    // player at (4,4) gives (2,2), (2,6), (6,2) or (6,6).
                    int _x = UnityEngine.Random.Range(0, 2);
                    _x = Mathf.FloorToInt((_x - 0.5f) * 4) + GameManager.player.GridPosX;

                    int _y = UnityEngine.Random.Range(0, 2);
                    _y = Mathf.FloorToInt((_y - 0.5f) * 4) + GameManager.player.GridPosY;

                    int count = 0;
                    while (!MyGrid.AllowsItems(_x, _y) && count < 25)
                    {
                        if (count < 25)
                        {
                            count += 1;
                        }

                        _x = UnityEngine.Random.Range(0, 2);
                        _x = Mathf.FloorToInt((_x - 0.5f) * 4) + GameManager.player.GridPosX;

                        _y = UnityEngine.Random.Range(0, 2);
                        _y = Mathf.FloorToInt((_y - 0.5f) * 4) + GameManager.player.GridPosY;

                        if (!MyGrid.InBounds(_x, _y))
                        {
                            count -= 1;
                        }
                    }

                    altarEvent.gridX = _x;
                    altarEvent.gridY = _y;
                }
            }
        }

        base.FinalisePickups();
    }
}
