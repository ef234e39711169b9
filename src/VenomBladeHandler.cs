/*
 * Poisons each enemy the player hits in melee once. enemyList remembers every enemy this handler
 * has poisoned, so repeat hits queue no further poison.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class VenomBladeHandler : GameEventHandler
{
    List<EnemyBase> enemyList;

    public VenomBladeHandler() : base(5)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        enemyList = new List<EnemyBase>();
    }

    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (!enemyList.Contains(_event.enemy))
        {
            EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.enemy));
            enemyList.Add(_event.enemy);
        }
    }
}
