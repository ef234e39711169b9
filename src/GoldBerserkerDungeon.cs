/*
 * Sets up a gold-tier island level with a berserker boss, a fixed five-type enemy list and a
 * narrowed altar pool. The constructor turns off trophies and empties child dungeons and regions.
 * Build fills the enemy list before calling BuildLevel. PlaceAltars trims the shared god list and
 * queues up to two altar events. FinalisePickups then walks the queued items and moves a Mystera
 * Annur altar to a cell two steps diagonally from the player before the base class finalises the
 * list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold berserker dungeon.
/// </summary>
public class GoldBerserkerDungeon : DungeonBuilderBase
{
    public GoldBerserkerDungeon() : base()
    {
        trophyDrops = false;
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBerserkerBoss));

        enemyToughness = 1.1f;
        childDungeons.Clear();
        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Set after base.Build so this value stays in place whatever base.Build assigned.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(ThrallBandit));
        enemyTypeList.Add(typeof(Succubus));
        enemyTypeList.Add(typeof(SteelGolem));
        enemyTypeList.Add(typeof(DoomArmour));

        BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 4f, false, true, 0, true), new NecroTileset(), _isRoot);
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodJehoraJeheyu));

        // With every god removed no altar is queued; otherwise the count is capped by the gods
        // left, so with one god remaining only one altar is requested.
        if (godTypeList.Count >= 1)
        {
            int altarAmount = 2;

            AddMultipleItemEvents(Mathf.Min(altarAmount, godTypeList.Count),
                typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }

    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase _event in ItemList)
        {
            if (_event.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)_event;
                if (altarEvent.god.GetType() == typeof(GodMysteraAnnur))
                {
                    // Random.Range with int bounds returns 0 or 1; (0 - 0.5) * 4 floors to -2 and
                    // (1 - 0.5) * 4 to 2, so each axis lands two cells from the player, e.g. a
                    // player at (5,7) can get (3,9) or (7,5).
                    int _x = UnityEngine.Random.Range(0, 2);
                    _x = Mathf.FloorToInt((_x - 0.5f) * 4) + GameManager.player.GridPosX;

                    int _y = UnityEngine.Random.Range(0, 2);
                    _y = Mathf.FloorToInt((_y - 0.5f) * 4) + GameManager.player.GridPosY;

                    int count = 0;
                    // Redraws while the cell refuses items. Out-of-bounds draws give their count
                    // back, so only in-bounds failures use up the 25 tries, and after 25 of them
                    // the last drawn cell is kept.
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
