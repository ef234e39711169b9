/*
 * Sets up a dungeon variant of the berserker camp dungeon whose only boss candidate is
 * GoldAssassinBoss, with one sub-dungeon and empty region pools. Building it grants the player an
 * assassin contract item and registers a GoldAssassinHandler once the base build has run. Altar
 * placement drops six god types and spawns two altars or more, capped by the gods left. Enemy
 * placement queues one extra EasyAssassinBoss02 at the last flyable, passable cell before the base
 * placement runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GoldAssassinDungeon : BerserkerCampDungeon
{
    public GoldAssassinDungeon()
    {
        trophyDrops = false;
        bossLevel = 8;
        childDungeons.Add(new GoldAssassinSubDungeon());
        // The inherited boss list is emptied so GoldAssassinBoss is the only entry.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldAssassinBoss));
        // Both region pools are left empty for this dungeon.
        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Runs after base.Build, so false is the value that remains even if the base build
        // assigned this flag.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        InventoryItem contract = new AssassinContractItem_03();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), contract));
        EventManager.AddHandler(new GoldAssassinHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodTikkiTooki));
        if (godTypeList.Count >= 1)
        {
            // Two altars by default, plus one per Church_Conjunction among the preparations; one
            // conjunction gives 3.
            int numGods = 2;
            foreach (BuildingSlot pref in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (pref.GetType() == typeof(Church_Conjunction))
                {
                    numGods += 1;
                }
            }

            // Mathf.Min keeps the count within the remaining gods: with 3 wanted and 2 gods left,
            // only 2 altar events are added.
            AddMultipleItemEvents(Mathf.Min(numGods, godTypeList.Count), typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Restores the single-boss list just before the base placement runs.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldAssassinBoss));

        int xbound = -1;
        int ybound = -1;

        // Scans the whole grid; the last cell that is both Flyable and Passable wins.
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            for (int y = 0; y < myGrid.yBlocks; y++)
            {
                if ((myGrid.GetGridFlags(new GridPos(x,y)) & GridFlags.Flyable) > 0 && (myGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.Passable) > 0)
                {
                    xbound = x;
                    ybound = y;
                }
            }
        }
        // If no such cell exists the extra boss is not placed.
        if (xbound > -1)
        {
            GridPos gp = new GridPos(xbound,ybound);
            // Occupied is OR-ed in, so the cell's other flags are kept.
            myGrid.SetGridFlags(gp, myGrid.GetGridFlags(gp) | GridFlags.Occupied);
            EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyAssassinBoss02), 5, myGrid, gp, null));
        }

        // Base placement runs after the extra boss has already been queued.
        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
