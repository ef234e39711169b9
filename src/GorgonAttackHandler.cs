/*
 * Replaces the standard AttackHandler with one that adds a death gaze. When the player has
 * DeathGazeStrikeEffect_player and the enemy's health is at or below that effect's percentage, the
 * enemy first takes the player's BaseDamage directly, and the normal attack runs only if it
 * survives. The simulated path mirrors this by taking the same damage off the previewed enemy
 * health, clamped at zero. EnemyDeathGazeEvent applies its damage straight to the enemy.
 */
using UnityEngine;

public class GorgonAttackHandler : AttackHandler
{

    public GorgonAttackHandler() : base()
    {
        typeList.Add(typeof(EnemyDeathGazeEvent));
    }

    public override void PreAdditionHook()
    {
		// Removes the existing AttackHandler before this one is added, so attack events are not
		// handled by both.
		GameEventHandler handler = EventManager.GetHandlerByType (typeof(AttackHandler));
		EventManager.RemoveHandler (handler);
        base.PreAdditionHook();
    }

    #region Game Events

    public virtual void ProcessGameEvent(EnemyDeathGazeEvent _event)
    {
        _event.enemy.TakeDamage(_event.damage);
    }

    // actual damage values are processed here
    public override void ProcessGameEvent(AttackEvent _event)
	{
        // if player has Death Gaze passive
        DeathGazeStrikeEffect_player deathGazeEffect = (DeathGazeStrikeEffect_player)_event.player.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect_player));

        if (deathGazeEffect == null)
        {
            base.ProcessGameEvent(_event);
            return;
        }

        // base damage check
        if ((float)_event.enemy.Health / (float)_event.enemy.HealthMax * 100 <= deathGazeEffect.deathGazePercentage)
        {
            // Float division keeps the percentage exact: 8 of 40 health is 20, which meets a 25
            // threshold, where integer division would give 0.
            _event.enemy.TakeDamage(_event.player.BaseDamage);
        }

        // A gaze kill ends the attack, and the base attack is skipped.
        if (_event.enemy.Health > 0)
        {
            base.ProcessGameEvent(_event);
        }
	}

    // attacks are simulated here
    public override void ProcessSimulatedGameEvent(AttackEvent _event)
    {

        DeathGazeStrikeEffect_player deathGazeEffect = (DeathGazeStrikeEffect_player)_event.player.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect_player));

        int calcDamage = 0;
        int baseDamage = 0;
        int deathGazeDamage = 0;

        // Check if target is a pacifist
        if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            // Pacifists preview an interaction instead of damage, and no gaze damage is shown.
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(_event.player, _event.enemy));
            return;
        }

        // if player has Death Gaze passive
        if (deathGazeEffect != null && ((float)_event.enemy.Health / (float)_event.enemy.HealthMax * 100 <= deathGazeEffect.deathGazePercentage))
            {
                // Gaze damage is computed from current health before either strike order is
                // chosen.
                deathGazeDamage = _event.player.BaseDamage;
            }


        // Perform calculations
        if (CheckStrikeOrder(_event.player, _event.enemy))
		{
            baseDamage = _event.enemy.CalcDamage(_event.player, -1);

            EnemyAttemptMeleeDamageEvent attemptEvent = new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, baseDamage, true, 0f);
            // Gaze damage is taken off the preview in both strike orders.
            attemptEvent.finalEnemyHealth -= deathGazeDamage;

            // The preview never shows negative enemy health.
            if (attemptEvent.finalEnemyHealth < 0)
                {
                    attemptEvent.finalEnemyHealth = 0;
                }

            EventManager.AddSimulatedEvent(attemptEvent);
		}
        else
		{
			calcDamage = _event.player.CalcDamage(_event.enemy, -1);
            PlayerDealMeleeDamageEvent meleeEvent = new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, calcDamage, true, 0f);
            meleeEvent.finalEnemyHealth -= deathGazeDamage;

            if (meleeEvent.finalEnemyHealth < 0)
            {
                meleeEvent.finalEnemyHealth = 0;
            }

            EventManager.AddSimulatedEvent(meleeEvent);
        }
    }
    #endregion

}
