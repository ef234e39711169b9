/*
 * Builds a gold-tier ice cave labyrinth with three priest boss entries, a four-type enemy list and
 * no shops, then gives the player a StoneSigilItem. PlaceAltars queues one Pactmaker altar, which
 * FinalisePickups moves next to the player before the base finalising runs. SetGlyphs replaces the
 * glyph pool with a fixed set plus building glyphs, then drops death protection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold priest dungeon.  An ice cave labyrinth with three priest bosses, no shops and a Pactmaker altar placed next to the player.
/// The player is given the Stone Sigil on entry.
/// </summary>
public class GoldPriestDungeon : DungeonBuilderBase
{
    public GoldPriestDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.2f;
        // The same type is added three times, so the list holds three identical entries.
        bossTypeList.Add(typeof(GoldPriestBoss));
        bossTypeList.Add(typeof(GoldPriestBoss));
        bossTypeList.Add(typeof(GoldPriestBoss));
        trophyDrops = false;        
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(ThrallBandit));
        enemyTypeList.Add(typeof(CubeBlob));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Gorgon));

        // The enemy list is replaced before BuildLevel is called, so it is already in place for
        // the level build.
        BuildLevel(_gridManager, new LabyrinthGenerator(true), new IceCaveTileset(), _isRoot);

        InventoryItem invItem = new StoneSigilItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), invItem));
    }

    public override void PlaceShops()
    {
        //no shops allowed!
    }

    protected override void PlaceAltars()
    {
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() });
    }

    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase _event in ItemList)
        {
            if (_event.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)_event;
                // Matches only the Pactmaker altar queued by PlaceAltars; its position is
                // overwritten with a cell near the player.
                if (altarEvent.god.GetType() == typeof(GodPactmaker))
                {
                    int _x = UnityEngine.Random.Range(0, 2);
                    _x = Mathf.FloorToInt((_x - 0.5f) * 4) + GameManager.player.GridPosX;

                    int _y = UnityEngine.Random.Range(0, 2);
                    _y = Mathf.FloorToInt((_y - 0.5f) * 4) + GameManager.player.GridPosY;

                    int count = 0;
                    // Each in-bounds draw that refuses items counts one try, while out-of-bounds
                    // draws give the count back. After 25 counted failures the loop stops and the
                    // last drawn cell is used as is.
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

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        glyphPool = new List<Type> { typeof(FireballGlyph), typeof(WallBlastGlyph), typeof(MightGlyph), typeof(PetrifyGlyph),
            typeof(RevealGlyph), typeof(SummonGlyph), typeof(SwapGlyph)};
        foreach (BuildingBase item in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(item.GlyphTypes);
        }
        // List.Remove drops only the first match, so if two buildings supplied
        // DeathProtectionGlyph one copy remains.
        glyphPool.Remove(typeof(DeathProtectionGlyph));
        glyphPriority = 2;
    }
}
