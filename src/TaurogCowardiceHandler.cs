/*
 * Makes enemies cowardly when they spawn on the root dungeon's grid. Spawns on any other level are
 * left untouched.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime;
using FMODUnity;
using Ionic.Zlib;

public class TaurogCowardiceHandler : GameEventHandler
{
    public TaurogCowardiceHandler() : base(10)
    {
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        // The level must be the root dungeon's grid, and the effect is added only if the enemy
        // does not already have it, so it is never added twice.
        if (_event.parentLevel == grid && !enemy.Effects.CheckEffect(typeof(CowardlyEffect)))
        {
            enemy.Effects.AddEffect(typeof(CowardlyEffect));
        }
    }
}
