/*
 * Resolves melee combat as a chain of queued events. An AttackEvent uses CheckStrikeOrder to queue
 * either an enemy attempt or a player hit; an enemy attempt rolls dodge and always forwards an
 * EnemyDealMeleeDamageEvent, which applies damage, effects and visuals and then queues the
 * player's counter-hit or a mouse-over refresh at the end of the queue. Four event types also have
 * simulated versions that track outcomes in finalPlayerHealth and finalEnemyHealth instead of
 * changing the player. The predictDodge and awardDodge flags carry a dodge result between the
 * roll, real and simulated paths.
 */
using UnityEngine;
using System;

public class AttackHandler : GameEventHandler
{
	/// <summary>
	/// While true, a successful dodge roll in an enemy attempt does not stop the hit; it is banked
	/// in awardDodge instead.
	/// </summary>
	public bool predictDodge;
	/// <summary>
	/// When true, the next real attempt forces a roll of -1 so the dodge succeeds, and a simulated
	/// attempt previews no damage.
	/// </summary>
	public bool awardDodge;

	public AttackHandler() : base(1)
	{
		typeList.Add (typeof(AttackEvent));
		typeList.Add (typeof(EnemyAttemptMeleeDamageEvent));
		typeList.Add (typeof(EnemyDealMeleeDamageEvent));
		typeList.Add (typeof(PlayerWeakenEvent));
		typeList.Add (typeof(PlayerLowerResistEvent));
		typeList.Add (typeof(PlayerTryWeakenEvent));
		typeList.Add (typeof(PlayerDodgeRollEvent));

		// Only these four event types get simulated handling here; weaken, lower-resist and
		// dodge-roll events do not.
		simulatedTypeList.Add (typeof(AttackEvent));
		simulatedTypeList.Add (typeof(EnemyAttemptMeleeDamageEvent));
		simulatedTypeList.Add (typeof(EnemyDealMeleeDamageEvent));
		simulatedTypeList.Add (typeof(PlayerTryWeakenEvent));

		predictDodge = false;
		awardDodge = false;
	}

	/// <summary>
	/// Returns true when the enemy attacks first; later checks override earlier ones. Example:
	/// player level 5 against a level 3 enemy holding FirstStrikeEffect and SlowedEffect gives
	/// false, then true, then false, so the player strikes first.
	/// </summary>
	protected bool CheckStrikeOrder(PlayerObject _player, EnemyBase _enemy)
	{
		bool enemyAttacksFirst = true;

		if (_enemy.Level < _player.Level)
		{
			enemyAttacksFirst = false;
		}
		if (_player.Effects.CheckEffect(typeof(FirstStrikeEffect)) || 
			_player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
		{
			if (!_player.Effects.CheckEffect(typeof(SlowStrikeEffect)))
			{
				enemyAttacksFirst = false;
			}
		}
		if (_enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)) ||
		    _enemy.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
		{
			enemyAttacksFirst = true;
		}
		if (_enemy.Effects.CheckEffect(typeof(SlowedEffect)))
		{
			enemyAttacksFirst = false;
		}
		// Slow strike without any first-strike effect wins over everything, including a slowed
		// enemy.
		if (_player.Effects.CheckEffect(typeof(SlowStrikeEffect)) && 
		    !_player.Effects.CheckEffect(typeof(FirstStrikeEffect)) &&
		    !_player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
		{
			enemyAttacksFirst = true;
		}
		return enemyAttacksFirst;
	}

	public virtual void ProcessGameEvent(AttackEvent _event)
	{	
		int damage = 0;
		int playerDamage = 0;

		if (CheckStrikeOrder(_event.player, _event.enemy))
		{
			damage = _event.enemy.CalcDamage(_event.player, -1);
			// allowRetaliation is true, so once this attempt resolves, EnemyDealMeleeDamageEvent
			// queues the player's counter-hit.
			EventManager.AddEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, true, 0));
		}
		else
		{
			playerDamage = _event.player.CalcDamage(_event.enemy, -1);
			EventManager.AddEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, true, 0));
		}
	}

	public virtual void ProcessSimulatedGameEvent(AttackEvent _event)
	{
		int damage = 0;
		int playerDamage = 0;

		if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(_event.player, _event.enemy));
			return;
		}

		if (CheckStrikeOrder(_event.player, _event.enemy))
		{
			damage = _event.enemy.CalcDamage(_event.player, -1);
			EventManager.AddSimulatedEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, true, 0));
		}
		else
		{
			playerDamage = _event.player.CalcDamage(_event.enemy, -1);
			EventManager.AddSimulatedEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, true, 0));
		}
	}

	/// <summary>
	/// Weakening applies only when the player lacks ImmuneWeakenEffect.
	/// </summary>
	public virtual void ProcessGameEvent(PlayerTryWeakenEvent _event)
	{
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneWeakenEffect)))
		{
			EventManager.AddEvent(new PlayerWeakenEvent(_event.player));
		}
	}

	public virtual void ProcessSimulatedGameEvent(PlayerTryWeakenEvent _event)
	{
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneWeakenEffect)))
		{
			EventManager.AddSimulatedEvent(new PlayerWeakenEvent(_event.player));
		}
	}

	public virtual void ProcessGameEvent (PlayerWeakenEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(_event.player.Effects, 1));
		EventManager.AddEvent(new AnimWeakenEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
	}

	public virtual void ProcessGameEvent (PlayerLowerResistEvent _event)
	{
		// Both resistance kinds are lowered using instances built from the same event amount and
		// the player's MaxResistance.
		_event.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.player.Effects, _event.resistance, _event.player.MaxResistance));
		_event.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.player.Effects, _event.resistance, _event.player.MaxResistance));
		EventManager.AddEvent(new AnimLowerResistEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
	}

	public virtual void ProcessGameEvent (PlayerDodgeRollEvent _event)
	{
		int roll = 0;
		// Reads the DodgeEffect from GameManager.player without a CheckEffect guard, so the player
		// must already hold one.
		DodgeEffect dodgeEffect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
		// Range(0, 100) yields 0 to 99 and success is roll <= dodgePercentage, so 30 succeeds on
		// 31 of the 100 values.
		roll = UnityEngine.Random.Range(0, 100);
		if (roll <= dodgeEffect.dodgePercentage)
		{
			predictDodge = false;
			// A success here is consumed by the next EnemyAttemptMeleeDamageEvent.
			awardDodge = true;
		}
	}

	public virtual void ProcessGameEvent(EnemyAttemptMeleeDamageEvent _event)
	{
		bool shouldDamage = true;
		bool guaranteeDodge = false;

		if (_event.player.Effects.CheckEffect(typeof(DodgeEffect)))
		{
			DodgeEffect dodgeEffect = (DodgeEffect)_event.player.Effects.GetEffectInstance(typeof(DodgeEffect));
			
			// A 100 percent dodge is exempt from the puzzle-dungeon override below.
			if (dodgeEffect.dodgePercentage == 100)
			{
				guaranteeDodge = true;
			}
			int roll = UnityEngine.Random.Range(0, 100);
			if (awardDodge)
			{
				// -1 is below any non-negative percentage, so a banked dodge always succeeds and
				// is used up.
				roll = -1;
				awardDodge = false;
			}
			if (roll <= dodgeEffect.dodgePercentage)
			{
				// With predictDodge set, the hit still lands and the success is banked in
				// awardDodge for a later attempt.
				if (!predictDodge)
				{
					shouldDamage = false; //dodge animation is shown and no damage is dealt
				} else
				{
					predictDodge = false;
					awardDodge = true;
				}
			}
		}
		// Puzzle dungeons cancel the dodge and clear both flags unless the dodge is guaranteed.
		if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon && !guaranteeDodge)
		{
			shouldDamage = true; //in puzzle dungeons dodge and multi attack do not mix
			awardDodge = false;
			predictDodge = false;
		}
		if (!shouldDamage)
		{
			EventManager.AddEvent( new PlayerDodgeEvent (_event.player));
		}

		// The deal event is always queued, after any dodge event; shouldDamage becomes its
		// dealsDamage flag.
		EventManager.AddEvent(new EnemyDealMeleeDamageEvent(_event.player, _event.enemy, _event.damage, _event.allowRetaliation, _event.delay, shouldDamage));
	}

	public virtual void ProcessSimulatedGameEvent(EnemyAttemptMeleeDamageEvent _event)
	{
		bool shouldDamage = true;
		bool guaranteeDodge = false;

		EnemyDealMeleeDamageEvent tevent = new EnemyDealMeleeDamageEvent(_event.player, _event.enemy, _event.damage, _event.allowRetaliation, _event.delay, shouldDamage);
		tevent.finalPlayerHealth = _event.finalPlayerHealth;
		tevent.finalEnemyHealth = _event.finalEnemyHealth;
		// Damage is previewed as zero when a dodge is banked, or when the enemy ends at 0 health
		// or below without DeathProtectionEffect.
		if ((awardDodge || _event.finalEnemyHealth<=0) && (awardDodge || !_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect))))
		{
			tevent.dealsDamage = false;
		}
		EventManager.AddSimulatedEvent(tevent);

		if (GameManager.player.Effects.CheckEffect(typeof(DodgeEffect)))
		{
			DodgeEffect dodgeEffect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
			
			if (dodgeEffect.dodgePercentage == 100)
			{
				guaranteeDodge = true;
			}

			// Shows the dodge only when one is banked and the puzzle-dungeon rule would not cancel
			// it.
			if (awardDodge && (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon || guaranteeDodge))
			{
				EventManager.AddSimulatedEvent( new PlayerDodgeEvent (_event.player));
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		if(_event.dealsDamage)
		{
			// Death gaze replaces normal damage when health over HealthMax is below
			// deathGazePercentage and the player is not immune, for example 20/100 = 0.2 against
			// 0.25.
			if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)) && ((float)_event.player.Health/(float)_event.player.HealthMax < ((DeathGazeStrikeEffect)_event.enemy.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect))).deathGazePercentage) && !_event.player.Effects.CheckEffect(typeof(ImmuneDeathGazeEffect_player)))
			{
				EventManager.AddEvent(new PlayerDeathGazeEvent(_event.player, _event.player.Health, _event.enemy));
			}
			else
			{
				_event.player.TakeDamage(_event.damage);
			}
			
			Vector2 source = new Vector2(_event.enemy.GridPosX, _event.enemy.GridPosY);
			Vector2 target = new Vector2(_event.player.GridPosX, _event.player.GridPosY);
			// Vector2.Angle is unsigned, from 0 to 180; territory becomes +1 when the enemy is to
			// the player's right, so an enemy at (3,2) hitting (2,2) tilts the text 90 and one at
			// (1,2) tilts it -90.
			float angle = Vector2.Angle(Vector2.up, target - source);
			int territory = -1;
			if(_event.enemy.GridPosX > _event.player.GridPosX)
				territory = -territory;
			EventManager.AddEvent(new AnimSliceEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), _event.delay));
			EventManager.AddEvent(new AudioEnemyHitEvent(_event.delay, 1));

			EventManager.AddEvent(new AnimTextFadeEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY),
				angle*territory, "!#0.75,0,0#!"+_event.damage, _event.delay));
			
			// On-hit enemy effects are queued only when the hit dealt damage.
			if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
			{
				EventManager.AddEvent(new EnemyPoisonStrikeEvent(_event.player, _event.enemy));
			}
			
			if (_event.enemy.Effects.CheckEffect(typeof(ManaBurnStrikeEffect)))
			{
				EventManager.AddEvent(new EnemyManaBurnStrikeEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
			{
				EventManager.AddEvent(new PlayerTryWeakenEvent(_event.player));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
			{
				EventManager.AddEvent(new PlayerTryCorrosionEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(LowerResistEffect)))
			{
				float resistance = ((LowerResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(LowerResistEffect))).resistancePercentage;
				EventManager.AddEvent(new PlayerLowerResistEvent(_event.player, resistance));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
			{
				EventManager.AddEvent(new PlayerTryCurseEvent(_event.player, _event.enemy));
			}

			// Every StoneSkinEffect stack is removed after a damaging hit.
			while (_event.player.Effects.CheckEffect(typeof(StoneSkinEffect)))
			{
				_event.player.Effects.RemoveEffect(typeof(StoneSkinEffect));
			}
		}

		// Reflex forces a counter-hit even after a dodge, and is consumed.
		if (_event.player.Effects.CheckEffect(typeof(ReflexEffect)))
		{
			_event.allowRetaliation = true;
			_event.player.Effects.RemoveEffect(typeof(ReflexEffect));
		}
		if (_event.allowRetaliation)
		{
			int playerDamage = _event.player.CalcDamage(_event.enemy, -1);
			// Queued at the end with allowRetaliation false and a 0.2 delay.
			EventManager.AddEventAtEndOfQueue(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, false, 0.2f));
		}
		else
		{
			EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
		}
	}

	public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		if(_event.dealsDamage)
		{
			// Clamped at zero: 5 health taking 8 damage previews 0.
			_event.finalPlayerHealth -= _event.damage;
			if (_event.finalPlayerHealth <= 0)
			{
				_event.finalPlayerHealth = 0;
			}
		}

		if (_event.allowRetaliation)
		{
			int playerDamage = _event.player.CalcDamage(_event.enemy, -1);
			// The counter-hit carries the post-hit health values forward; only the event's own
			// flag decides it here.
			EventManager.AddSimulatedEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, false, 0.2f){finalPlayerHealth = _event.finalPlayerHealth, finalEnemyHealth = _event.finalEnemyHealth});
		}

		// Effect previews are skipped when the preview shows the player dying.
		if (_event.dealsDamage && _event.finalPlayerHealth > 0)
		{
			if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
			{
				EventManager.AddSimulatedEvent(new EnemyPoisonStrikeEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(ManaBurnStrikeEffect)))
			{
				EventManager.AddSimulatedEvent(new EnemyManaBurnStrikeEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
			{
				EventManager.AddSimulatedEvent(new PlayerWeakenEvent(_event.player));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(LowerResistEffect)))
			{
				// Previewed with a fixed amount of 1.
				EventManager.AddSimulatedEvent(new PlayerLowerResistEvent(_event.player, 1));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
			{
				EventManager.AddSimulatedEvent(new PlayerTryCurseEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
			{
				EventManager.AddSimulatedEvent(new PlayerTryCorrosionEvent(_event.player, _event.enemy));
			}

			if (_event.enemy.Effects.CheckEffect(typeof (DeathGazeStrikeEffect)))
			{
				EventManager.AddSimulatedEvent(new PlayerDeathGazeEvent(_event.player, _event.player.Health, _event.enemy));
			}

		}
	}
}
