using UnityEngine;
using System;

/// <summary>
/// The spider's bite: an enemy that hurts the player in melee is poisoned. EnemyPoisonEvent skips
/// enemies already poisoned, undead or dead.
/// </summary>
public class SpiderAmuletHandler : GameEventHandler
{

	public SpiderAmuletHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
	}

	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		if (_event.dealsDamage)
		{
			EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.enemy));
		}
	}
}
