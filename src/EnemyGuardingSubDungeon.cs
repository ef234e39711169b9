/*
 * Builds a level from EnemyGuardSetPieceGenerator with the dungeon tileset. It then places one
 * randomly chosen enemy type at (4, 4) and one randomly chosen consumable spawn event at (4, 6).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyGuardingSubDungeon : DungeonBuilderBase
{
    public EnemyGuardingSubDungeon() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, 
            new EnemyGuardSetPieceGenerator()
            , new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        // Random.Range with int bounds excludes the maximum, so the index runs from 0 to Count -
        // 1. EnemyTypes must hold at least one type.
        Type enemy = InfoCarrier.GetInfoCarrier().EnemyTypes[UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count)];

        
            EventManager.AddEvent(new EnemySpawnEvent(enemy, _level: 5, _parentLevel: myGrid, _gridPos: new GridPos(4, 4)));
        

        List<Type> usableItems = new List<Type>();
        usableItems.Add(typeof(HealthSpawnEvent));
        usableItems.Add(typeof(ManaSpawnEvent));
        usableItems.Add(typeof(AttackSpawnEvent));

        // Range(0, 3) yields 0, 1 or 2, so health, mana or attack is chosen with equal odds. The
        // chosen event is given no arguments.
        Type itemToSpawn = usableItems[UnityEngine.Random.Range(0, usableItems.Count)];
        
        AddItemEvent(itemToSpawn, new object[] { }, new GridPos(4, 6));
        base.FinalisePickups();
    }
}
