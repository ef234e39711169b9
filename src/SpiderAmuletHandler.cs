using UnityEngine;
using System;

/// <summary>
/// The spider's bite: an enemy the player hits in melee is poisoned. EnemyPoisonEvent skips
/// enemies already poisoned, undead or dead.
/// </summary>
public class SpiderAmuletHandler : GameEventHandler
{

	public SpiderAmuletHandler() : base(5)
	{
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.enemy));
	}
}
