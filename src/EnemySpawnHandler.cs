/*
 * Builds and places spawned enemies, and tracks the bosses of the main dungeon. When the last
 * tracked boss dies, it queues boss-kill animation, exit, audio and victory events; an earlier
 * boss gives gold instead of its drop.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// The handler that is added to the enemy when one is spawned.  It controls XP and powerLevel for the monsters in the dungeon.
public class EnemySpawnHandler : GameEventHandler
{
    /// <summary>
    /// When false, dead bosses lose their drop item and give no gold.
    /// </summary>
    public bool trophyDrops;
    /// <summary>
    /// Holds types, not instances. Two bosses of one type add two entries, and each death removes
    /// one of them.
    /// </summary>
    public List<Type> bossList;

	public EnemySpawnHandler () : base (3)
    {
        bossList = new List<Type>();
        trophyDrops = true;
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
    }
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        _event.enemy.Kill();
        _event.enemy.ParentLevel.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);
    }
    /// Upon spawn event, creates new enemy of type enemyType and Spawns it
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase e = (EnemyBase)InstanceBuilder.Build(_event.enemyType, new object[] { _event.level });
        e.Setup();
        // A gridX of -1 asks for a random clear cell. If none exists (x of -1), the spawn is
        // dropped.
        if (_event.gridX == -1)
        {
            GridPos s = _event.parentLevel.GetRandomClearGridPos();
            if (s.x == -1)
            {
                return;
            }
            _event.gridX = s.x;
            _event.gridY = s.y;
        }
        e.Toughness = _event.parentLevel.enemyToughness;
		e.ApplyToughness ();
        bool spawnBlock = false;
        foreach (PickupBase p in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
        {
            if (p.GetType() == typeof(SpawnBlocker))
            {
                spawnBlock = true;
            }
        }
        // Relocates until the cell has no enemy, player, wall or SpawnBlocker. A blocker forces a
        // jump to a random clear cell anywhere instead of a nearby one, and the spawn is dropped
        // once no clear blocks remain.
        while (_event.parentLevel.IsEnemy(_event.gridX, _event.gridY) ||
                _event.parentLevel.IsPlayer(_event.gridX, _event.gridY) ||
                _event.parentLevel.IsWall(_event.gridX, _event.gridY) || spawnBlock)
        {
            if (_event.parentLevel.CountClearBlocks() > 0)
            {
                GridPos g = _event.parentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.gridX, _event.gridY), true);
                if (spawnBlock)
                {
                    g = _event.parentLevel.GetRandomClearGridPos();
                }
                _event.gridX = g.x;
                _event.gridY = g.y;
            } else
            {
                return;
            }
            spawnBlock = false;
            foreach (PickupBase p in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
            {
                if (p.GetType() == typeof(SpawnBlocker))
                {
                    spawnBlock = true;
                }
            }
        }
        // The enemy's own drop takes precedence over the event's dropItem.
        if (e.DropItem == null)
        {
            e.DropItem = _event.dropItem;
        }
        e.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        if (e.IsBoss && e.ParentLevel.IsMainDungeon && !e.Effects.CheckEffect(typeof(ReviveEffect)))
        {
            bossList.Add(e.GetType());
        }
        // Writes the built enemy's Level back onto the event.
        _event.level = e.Level;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {

        GridLevel p = _event.enemy.ParentLevel;
        if (bossList.Contains(_event.enemy.GetType()))
        {
            bossList.Remove(_event.enemy.GetType());
            // Clearing the drop here makes the final-boss branch below spawn the exit.
            if (!trophyDrops)
            {
                _event.enemy.DropItem = null;
            }
            if (bossList.Count <= 0)
            {
                EventManager.AddEvent(new AnimBossKillEvent(new GridPos (_event.enemy.GridPosX, _event.enemy.GridPosY), 0));
                TimerObject.CreateNew(3f, new AnimTrophyHighlightEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0));
                // The exit is spawned unless the drop is a MonsterHeadItem subclass, in which case
                // no exit is queued. The trophy highlight is delayed 3 seconds by a timer.
                if (_event.enemy.DropItem != null && !_event.enemy.DropItem.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
                {
                    EventManager.AddEvent(new DungeonBossExitSpawnEvent(p, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
                }
                if (_event.enemy.DropItem == null)
                {
                    EventManager.AddEvent(new DungeonBossExitSpawnEvent(p, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
                }
                EventManager.AddEvent(new AudioBossKillEvent(0));
                EventManager.AddEvent(new PlayerVictoryEvent());
                EventManager.AddEvent(new PuzzleVictoryEvent());
            }
            else
            {
                // Bosses before the last lose their drop, and give 25 gold while trophies are on.
                _event.enemy.DropItem = null;
                if (trophyDrops)
                {
                    EventManager.AddEvent(new GoldSpawnEvent(p, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
                }
            }
        }
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
}
