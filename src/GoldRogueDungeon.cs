/*
 * Builds a gold-tier cave level with a rogue boss in the boss list, five enemy types and a
 * GoldRogueHandler bound to the grid. PlaceEnemies queues three numbered rogue boss spawns ahead
 * of the normal placement. PlaceAltars keeps only the gods not removed from the shared list, and
 * FinalisePickups adds a rogue scroll item event before the base finalising runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gold rogue dungeon.  A cave level with three additional rogue bosses and a rogue scroll to find.
/// </summary>
public class GoldRogueDungeon : DungeonBuilderBase
{
    public GoldRogueDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyToughness = 1f;
        bossTypeList.Add(typeof(GoldRogueBoss));

        trophyDrops = false;
    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(GoldRogueArmour));
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(ViperSerpent));
        enemyTypeList.Add(typeof(Minotaur));
        enemyTypeList.Add(typeof(Goblin));

        BuildLevel(_gridManager, new CaveGenerator(), new DungeonDampTileset(), _isRoot);

        EventManager.AddHandler(new GoldRogueHandler(myGrid));
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Only the first DeathProtectionGlyph in the base pool is removed; the rest of the base
        // pool is kept.
        glyphPool.Remove(typeof(DeathProtectionGlyph));
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodTaurog));

        if (godTypeList.Count >= 1)
        {
            int altarAmount = 2;

            AddMultipleItemEvents(Mathf.Min(altarAmount, godTypeList.Count),
                typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The three bosses are queued with 8, 9 and 10 as their second argument and a default
        // GridPos, before the base placement adds the regular enemies.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_01), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_02), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_03), 10, myGrid, new GridPos(), null));
        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void FinalisePickups()
    {
        // Added before base.FinalisePickups so the scroll event is already in the item list when
        // the base finalising runs.
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(RogueScrollItem)) }, new GridPos(-1, -1));
        base.FinalisePickups();
    }
}
