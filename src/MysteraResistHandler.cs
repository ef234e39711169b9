/*
 * Gives every enemy magic resistance when it spawns. While this handler is registered,
 * MysteraAnnurHandler also charges 2.5 mana instead of 2 for each piety point.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime;
using FMODUnity;
using Ionic.Zlib;

public class MysteraResistHandler : GameEventHandler
{
    public MysteraResistHandler() : base(10)
    {
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        // The enemy is looked up on the spawn event's own level and cell, and given resistance
        // built with 15 and a cap of 100.
        enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 15, 100));
    }
}
