/*
 * Crusader class rules driven by game events. The first poison, mana burn, weaken or corrosion the
 * player suffers grants an immunity to that one ailment, and after that none of the four grants
 * one again. A momentum damage bonus grows by 15 with each counted kill and is halved by every
 * melee or spell hit the player deals and on level-up. The bonus is kept both in
 * BonusDamagePercentage and in a CrusaderMomentumEffect on the player. The root dungeon builder
 * also gets one extra altar for a god that has none yet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Archetypes;

public class ClassCrusaderHandler : GameEventHandler
{
    /// <summary>
    /// Momentum value most recently added to BonusDamagePercentage and stored in the
    /// CrusaderMomentumEffect.
    /// </summary>
    protected int momentumBonus;
    /// <summary>
    /// Base that the kill and level-up handlers build on; the melee and spell handlers set it to
    /// the value before halving and leave it there.
    /// </summary>
    protected int prevBonus;
    /// <summary>
    /// Shared by all four ailment handlers, so only the first ailment of any of those kinds earns
    /// an immunity for the life of this handler instance.
    /// </summary>
    protected bool immunityTriggered;

    public ClassCrusaderHandler() : base(15)
    {
        immunityTriggered = false;
        momentumBonus = 0;

        typeList.Add(typeof(ItemGenerationEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerManaBurnedEvent));
        typeList.Add(typeof(PlayerWeakenEvent));
        typeList.Add(typeof(PlayerCorrosionEvent));

    }


	#region Game Events
    public void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        if (!immunityTriggered)
        {
            // Poison and mana burn also queue a cure for the current ailment; weaken and corrosion
            // only add the immunity effect.
            EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player));
            _event.player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        if (!immunityTriggered)
        {
            EventManager.AddEvent(new PlayerManaBurnCureEvent(_event.player));
            _event.player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        if (!immunityTriggered)
        {
            _event.player.Effects.AddEffect(typeof(ImmuneWeakenEffect));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
        if (!immunityTriggered)
        {
            _event.player.Effects.AddEffect(typeof(ImmuneCorrosionEffect));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Counted kill: with prevBonus 15, momentumBonus becomes 30, the old effect's 15 is taken
        // off BonusDamagePercentage and 30 put on, a net gain of 15.
        if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            momentumBonus = prevBonus + 15;;

            if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
            {
                int momentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;

                // An effect holding 0 is skipped: nothing is subtracted and it is not removed
                // before the new instance is added.
                if (momentum > 0)
                {
                    _event.player.BonusDamagePercentage -= momentum;

                    // RemoveEffectInstance is given a newly built effect with the same momentum,
                    // not the instance just read.
                    _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentum));
                }

            }

            _event.player.BonusDamagePercentage += momentumBonus;

            _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

            // The next counted kill adds 15 to this value.
            prevBonus = momentumBonus;
        }
        // -- Kill does not count as a kill if entity has the NoExperienceEffect
        if(_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // This kill keeps the bonus at its old value, but the bonus is still removed and
            // re-applied, leaving BonusDamagePercentage where it was.
            momentumBonus = prevBonus;

            if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
            {
                int momentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;

                if (momentum > 0)
                {
                    _event.player.BonusDamagePercentage -= momentum;

                    _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentum));
                }

            }

            _event.player.BonusDamagePercentage += momentumBonus;

            _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

            prevBonus = momentumBonus;
        }

    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        // Integer halving of the stored base: prevBonus 15 gives 7. prevBonus is then set to the
        // halved value, so later kills build on 7.
        momentumBonus = prevBonus / 2;;

        // remove current momentum damage increase
        if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
            int momentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;

            if (momentum > 0)
            {
               _event.player.BonusDamagePercentage -= momentum;

                _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentum));
            }

        
        }
            // Apply new momentum bonus & add new effect
        _event.player.BonusDamagePercentage += momentumBonus;

        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

        prevBonus = momentumBonus;
    }

    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // Example: momentumBonus 30 sets prevBonus to 30 and momentumBonus to 15, so 30 is
        // subtracted and 15 added. prevBonus keeps 30 afterwards, so a following counted kill
        // computes 45.
        prevBonus = momentumBonus;
        momentumBonus = prevBonus / 2;

        // remove current momentum damage increase
        if(_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
        	int momentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;

        	if(momentum > 0)
        	{
        		_event.player.BonusDamagePercentage -= momentum;

        		_event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentum));
        	}

        	
        }
            // Apply new momentum bonus & add new effect
        _event.player.BonusDamagePercentage += momentumBonus;
        
        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

    }

    /// <summary>
    /// Same halving as the melee handler, triggered by spell damage the player deals.
    /// </summary>
    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        prevBonus = momentumBonus;
        momentumBonus = prevBonus / 2;

        // remove current momentum damage increase
        if(_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
        	int momentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;

        	if(momentum > 0)
        	{
        		_event.player.BonusDamagePercentage -= momentum;

        		_event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentum));
        	}

        	
        }
            // Apply new momentum bonus & add new effect
        _event.player.BonusDamagePercentage += momentumBonus;
        
        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

    }


    /// <summary>
    /// Adds at most one altar per root dungeon build, chosen among gods that have no altar queued
    /// yet.
    /// </summary>
    public void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase currentBuilder = _event.parentBuilder;

		if (currentBuilder.IsRoot)
		{
			int numAltars = 0;

			// Works on a copy, so GodTypeList itself is not shortened.
			List<Type> gods = new List<Type>(currentBuilder.GodTypeList);

			foreach (SpawnPickupEventBase pickupEvent in currentBuilder.ItemList)
			{
				// Exact type match: subclasses of AltarSpawnEvent are not counted, and their gods
				// stay eligible.
				if (pickupEvent.GetType() == typeof(AltarSpawnEvent))
				{
					numAltars++;

					AltarSpawnEvent AltarEvent = (AltarSpawnEvent)pickupEvent;
					// List.Remove drops only the first matching entry, so a god listed twice stays
					// eligible after one of its altars.
					gods.Remove(AltarEvent.god.GetType());
				}
			}
			// When every god already has an altar, nothing is added.
			if (gods.Count > 0)
				currentBuilder.AddMultipleItemEvents(1, typeof(AltarSpawnEvent), new object[] { new Chooser(gods.ToArray(), false) });
		}

    }

	#endregion

}
