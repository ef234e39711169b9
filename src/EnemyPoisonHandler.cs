/*
 * Swaps an enemy's regen handler for poison. When added, it unregisters the previous regen
 * handler, becomes the enemy's RegenHandler, queues the poison animation and adds
 * PoisonEnemyEffect. Any player melee or spell damage, a cure event, or healing to full through
 * FastRegen ends the poison, and RemovePoisonHandler then puts the saved handler back. While
 * poisoned, an enemy regenerates only if it has FastRegenEffect.
 */
using UnityEngine;

/// The handler that is added to an enemy when they are poisoned.
/// It manages a poisoned enemy and removes itself when appropriate
public class EnemyPoisonHandler : EnemyRegenHandler
{
    protected GameEventHandler oldRegenHandler;

    /// <summary>
    /// This class keeps its own enemy reference, because the base class field is private.
    /// </summary>
    EnemyBase enemy;

	public EnemyPoisonHandler (EnemyBase _enemy, GameEventHandler _oldRegenHandler) : base (_enemy)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyPoisonCureEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        oldRegenHandler = _oldRegenHandler;
        enemy = _enemy;
    }
    public GameEventHandler OldRegenHandler
    {
        get
        {
            return oldRegenHandler;
        }
        set
        {
            oldRegenHandler = value;
        }
    }
    public override void PreAdditionHook()
    {
        // If the saved handler is already a poison handler, the enemy is poisoned. This instance
        // then unregisters itself and stops, so the existing poison stays as it is.
        if (oldRegenHandler != null && oldRegenHandler.GetType () == typeof(EnemyPoisonHandler)) {
			EventManager.RemoveHandler (this);
			return;
		}
        if (oldRegenHandler != null)
        {
            EventManager.RemoveHandler(oldRegenHandler);
        }
        enemy.RegenHandler = this;
		EventManager.AddEvent (new AnimPoisonEvent (new GridPos (enemy.GridPosX, enemy.GridPosY), 0));
		enemy.Effects.AddEffect (typeof(PoisonEnemyEffect));
        base.PreAdditionHook();
    }
    //removes handler when any of the following occur
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        RemovePoisonHandler();
    }
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        RemovePoisonHandler();
    }
    public virtual void ProcessGameEvent(EnemyPoisonCureEvent _event)
    {
        RemovePoisonHandler();
    }
    /// <summary>
    /// Replaces the base regen rule. Only a FastRegen enemy heals, once per reveal, by Level minus
    /// 1 while Burning (level 4 burning heals 3). Reaching max health ends the poison.
    /// </summary>
    public override void ProcessGameEvent(RevealEvent _event)
    {
        int regenSlow = 0;
        if (enemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            regenSlow = 1;
        }
        if (enemy.Health < enemy.HealthMax && _event.regenEnemy && enemy.Effects.CheckEffect(typeof(FastRegenEffect)))
        {
            enemy.AddHealth(enemy.Level - regenSlow);
            if (enemy.Health >= enemy.HealthMax)
            {
                RemovePoisonHandler();
            }
        }
    }

    /// <summary>
    /// RegenHandler is cleared first and then set back only when a saved handler exists, so an
    /// enemy with no earlier regen handler is left with none.
    /// </summary>
    public void RemovePoisonHandler()
    {
        EventManager.RemoveHandler(this);
		enemy.Effects.RemoveEffect (typeof(PoisonEnemyEffect));
        enemy.RegenHandler = null;
        if (oldRegenHandler != null)
        {
            EventManager.AddHandler(oldRegenHandler);
            enemy.RegenHandler = oldRegenHandler;
        }
    }
}
