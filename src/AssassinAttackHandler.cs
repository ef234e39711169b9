/*
 * Replaces the standard attack handling with assassin rules. When the enemy's level is below the
 * player's, the real path strips the enemy's death protection and deals its whole health as player
 * melee damage, while the simulated path queues an AssassinateEvent. Otherwise, if the player
 * holds no first-strike effect and every in-bounds cell around the enemy is revealed, the base
 * attack runs with a temporary OnceOffFirstStrikeEffect so the player hits first. In every other
 * case the base attack runs unchanged.
 */
using UnityEngine;

//purpose of class is to allow two "attackevents" or twice max, per combat round, that don't trigger enemy death.
public class AssassinAttackHandler : AttackHandler
{

	public override void PreAdditionHook ()
	{
		// The handler registered under AttackHandler's type is taken out of the manager before the
		// base hook adds this one.
		GameEventHandler tempHandler = EventManager.GetHandlerByType(typeof(AttackHandler));
		EventManager.RemoveHandler (tempHandler);
		base.PreAdditionHook ();
	}

	public override void ProcessGameEvent(AttackEvent _event)
	{	
		// Strict comparison: an enemy of level 3 is assassinated by a level 4 player but not by a
		// level 3 one.
		if (_event.enemy.Level < _event.player.Level)
		{
			// Loops until CheckEffect reports none, so stacked protections are all cleared before
			// the killing blow.
			while (_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(DeathProtectionEffect));
			}
			
			// Damage equal to current health brings the enemy to exactly zero.
			int damage = _event.enemy.Health;
			EventManager.AddEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, damage, true, 0));
		}
		else
		{
			bool shouldStrike = false;
			if (!_event.player.Effects.CheckEffect(typeof(FirstStrikeEffect))
			    && !_event.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
			{
				shouldStrike = true;
				// Scans the 3x3 block centred on the enemy; cells failing InBounds are ignored, so
				// an enemy at (0,0) only needs (0,0), (0,1), (1,0) and (1,1) revealed when those
				// are in bounds.
				for (int i = _event.enemy.GridPosX - 1; i <= _event.enemy.GridPosX + 1; ++i)
				{
					for (int j = _event.enemy.GridPosY - 1; j <= _event.enemy.GridPosY + 1; ++j)
					{
						if (!GameManager.gridManager.CurrentGrid.IsRevealed(i, j) && GameManager.gridManager.CurrentGrid.InBounds(i, j))
						{
							shouldStrike = false;
						}
					}
				}
				if (shouldStrike)
				{
					// The effect exists only for the base call, so CheckStrikeOrder sees it and
					// the player strikes first; removing it afterwards keeps it from lasting.
					_event.player.Effects.AddEffect(typeof(OnceOffFirstStrikeEffect));
					base.ProcessGameEvent (_event);
					_event.player.Effects.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
				}
			}
			// Covers a player who already has first strike or an enemy with a hidden neighbouring
			// cell, so the base attack runs exactly once.
			if (!shouldStrike)
			{
				// this is here so that the extra strike doesn't happen if the assassin is feeling nice when facing hegsteds
				base.ProcessGameEvent (_event);
			}
		}
	}

	public override void ProcessSimulatedGameEvent(AttackEvent _event)
	{
		// A pacifist enemy is previewed as an interaction instead of a fight.
		if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(_event.player, _event.enemy));
			return;
		}

		if (_event.enemy.Level < _event.player.Level)
		{
			int damage = _event.enemy.Health;
			EventManager.AddSimulatedEvent(new AssassinateEvent(_event.player, _event.enemy));
		}
		else
		{
			bool shouldStrike = false;
			if (!_event.player.Effects.CheckEffect(typeof(FirstStrikeEffect))
			    && !_event.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
			{
				shouldStrike = true;
				for (int i = _event.enemy.GridPosX - 1; i <= _event.enemy.GridPosX + 1; ++i)
				{
					for (int j = _event.enemy.GridPosY - 1; j <= _event.enemy.GridPosY + 1; ++j)
					{
						if (!GameManager.gridManager.CurrentGrid.IsRevealed(i, j) && GameManager.gridManager.CurrentGrid.InBounds(i, j))
						{
							shouldStrike = false;
						}
					}
				}
				if (shouldStrike)
				{
					_event.player.Effects.AddEffect(typeof(OnceOffFirstStrikeEffect));
					base.ProcessSimulatedGameEvent (_event);
					_event.player.Effects.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
				}
			}
			if (!shouldStrike)
			{
				// this is here so that the extra strike doesn't happen if the assassin is feeling nice when facing hegsteds
				base.ProcessSimulatedGameEvent (_event);
			}
		}
	}
}
