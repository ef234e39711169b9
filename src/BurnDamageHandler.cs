/*
 * Tracks the single enemy most recently set burning by the player, and turns its burning stacks
 * into delayed spell damage. A BurnEnemyEvent adds one stack, capped at twice the player's level,
 * and records the enemy in lastBurnedEnemy. Melee, spell or damaging knockback events aimed at a
 * different enemy trigger the stored burn: the stacks are reduced by magic resist, queued as a
 * PlayerDealSpellDamageEvent, and all stacks are then stripped through a BurnRemoveEvent. Each
 * handler that consumes the burn clears lastBurnedEnemy, and so does the enemy's death.
 */
using UnityEngine;

public class BurnDamageHandler : GameEventHandler
{
    /// <summary>
    /// Shared state for all handlers here; null means there is no burn waiting to trigger.
    /// </summary>
    public EnemyBase lastBurnedEnemy;

    public BurnDamageHandler() : base(15)
    {
        lastBurnedEnemy = null;
        typeList.Add(typeof(BurnEnemyEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(BurnRemoveEvent));
    }

    /// <summary>
    /// Rebuilds the tracked enemy's burning effect after level changes. It counts the stacks,
    /// removes every stack, then adds the same number back, so the count is kept while each stack
    /// goes through AddEffect again. It does nothing if no enemy is tracked or the enemy is no
    /// longer burning.
    /// </summary>
    private void BurnDescriptionUpdate()
    {
        if (lastBurnedEnemy != null && lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            BurningEffect burnEffect = 
                (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
            int burnStacks = burnEffect.EffectCount;

            // Repeats until CheckEffect reports no burning, so every stack is gone whether
            // RemoveEffect removes one stack or more.
            while (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                lastBurnedEnemy.Effects.RemoveEffect(typeof(BurningEffect));
            }
            for (int i = 0; i < burnStacks; i++)
            {
                lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            }
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        BurnDescriptionUpdate();
    }

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        BurnDescriptionUpdate();
    }

    public virtual void ProcessGameEvent(BurnEnemyEvent _event)
    {
        // The new target replaces the tracked enemy. Stacks already on a previously tracked enemy
        // are not removed here.
        lastBurnedEnemy = _event.enemy;

        if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            // Check the enemy's stack of burning.
            BurningEffect burnEffect =
                (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
            // Caps the stacks at twice the player's level. For example, at level 3 the cap is 6,
            // and a seventh burn on an enemy that already has 6 stacks adds nothing.
            if (burnEffect.EffectCount < _event.player.Level * 2)
            {
                lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            }
        }
        else
        {
            lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // Player doesn't have enough health, don't do anything.
        if (_event.player.Health <= 0)
        {
            // A dead player neither triggers a stored burn nor starts a new one.
            return;
        }

        // Check if there was a last burned enemy
        if (lastBurnedEnemy != null)
        {
            // Check if the enemy you're now attacking is the last burned enemy
            if (_event.enemy != lastBurnedEnemy)
            {
                // Deal damage now.
                if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
                {
                    BurningEffect burnEffect =
                      (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                    int burnStack = burnEffect.EffectCount;
                    // Magic resist is treated as a percentage, and the resisted part is rounded
                    // down. For example, 7 stacks against 30 resist gives floor(7 × 0.3) = 2, so 5
                    // damage is dealt. The division uses 100.0f so that it is not integer
                    // division.
                    int burnDamage = burnStack - Mathf.FloorToInt(burnStack * (lastBurnedEnemy.GetMagicResist() / 100.0f));
                    EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, lastBurnedEnemy, burnDamage, false));
                    // Stripping the stacks after the damage is queued means the same burn cannot
                    // be triggered twice.
                    EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
                }

                // This should delete the last burned enemy, since we aren't attacking them
                lastBurnedEnemy = null;
            }
            // Check if you've still got BurningStrike on. This wears off if you don't hit it.
            else if (!_event.player.Effects.CheckEffect(typeof(BurningStrikeEffect)))
            {
                // Hitting the same enemy again without BurningStrike removes its stacks without
                // dealing burn damage.
                EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
                lastBurnedEnemy = null;
            }
        }

        // This runs after the checks above, so the new target's BurnEnemyEvent is queued after any
        // trigger on the old enemy, and lastBurnedEnemy has already been cleared when it arrives.
        if (_event.player.Effects.CheckEffect(typeof(BurningStrikeEffect)))
        {
            EventManager.AddEvent(new BurnEnemyEvent(_event.player, _event.enemy));
        }
    }

    /// <summary>
    /// Spell damage only triggers the burn; it never adds stacks. The damage event queued here
    /// names lastBurnedEnemy, and that field is cleared just below, so processing that event does
    /// not trigger the burn again.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        // Check if there was a last burned enemy
        if (lastBurnedEnemy != null && _event.enemy != lastBurnedEnemy && _event.player.Health > 0)
        {
            // Deal damage now.
            if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                BurningEffect burnEffect =
                  (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                int burnStack = burnEffect.EffectCount;
                int burnDamage = burnStack - Mathf.FloorToInt(burnStack * (lastBurnedEnemy.GetMagicResist() / 100.0f));
                EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, lastBurnedEnemy, burnDamage, false));
                EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
            }

            // This should delete the last burned enemy, since we cast a spell at a different one.
            lastBurnedEnemy = null;
        }            
    }

    /// <summary>
    /// Knockback events carry no player here, so GameManager.player is used both for the health
    /// check and as the source of the damage.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Check if there was a last burned enemy
        if (lastBurnedEnemy != null && _event.enemy != lastBurnedEnemy
            && GameManager.player.Health > 0 && _event.didDamage)
        {
            // Deal damage now.
            if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                BurningEffect burnEffect =
                  (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                int burnStack = burnEffect.EffectCount;
                int burnDamage = burnStack - Mathf.FloorToInt(burnStack * (lastBurnedEnemy.GetMagicResist() / 100.0f));
                EventManager.AddEvent(new PlayerDealSpellDamageEvent(GameManager.player, lastBurnedEnemy, burnDamage, false));
                EventManager.AddEvent(new BurnRemoveEvent(GameManager.player, lastBurnedEnemy));
            }
            lastBurnedEnemy = null;
        }

        // Even if you're attacking the same enemy, knockback MUST be avoided.
        if (_event.enemy == lastBurnedEnemy && _event.didDamage)
        {
            // Deal damage now.
            if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                // Unlike the branch above, this one skips the health check. When the branch above
                // has already run, lastBurnedEnemy is null, so for a non-null enemy at most one
                // branch triggers per event.
                BurningEffect burnEffect =
                  (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                int burnStack = burnEffect.EffectCount;
                int burnDamage = burnStack - Mathf.FloorToInt(burnStack * (lastBurnedEnemy.GetMagicResist() / 100.0f));
                EventManager.AddEvent(new PlayerDealSpellDamageEvent(GameManager.player, lastBurnedEnemy, burnDamage, false));
                EventManager.AddEvent(new BurnRemoveEvent(GameManager.player, lastBurnedEnemy));
            }
            lastBurnedEnemy = null;
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Forgetting a dead enemy keeps later attacks from queueing damage against it.
        if (_event.enemy == lastBurnedEnemy)
        {
            lastBurnedEnemy = null;
        }
    }

    /// <summary>
    /// Clears every burning stack from the event's enemy. It does not change lastBurnedEnemy.
    /// </summary>
    public virtual void ProcessGameEvent(BurnRemoveEvent _event)
    {
        while (_event.enemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            _event.enemy.Effects.RemoveEffect(typeof(BurningEffect));
        }
    }
}
