/*
 * Turns spell-glyph events into the queued events that carry each spell out, and also holds small
 * handlers for gold and health potions. Most spells take two steps: a Load event checks the
 * spell's preconditions and then either queues a SpendManaEvent carrying the matching Cast event,
 * or, for targeted spells, swaps the active ClickHandler for a spell-specific click handler. The
 * Cast event then queues the gameplay, animation and audio events. Several casts first roll
 * against the target's MagicResistEffect through SpellResisted. Event types in simulatedTypeList
 * are also given ProcessSimulatedGameEvent overloads that queue simulated events predicting an
 * outcome, without the animation and audio.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one ProcessGameEvent overload per registered event type. It is registered through
/// typeList, or through simulatedTypeList for the simulated overloads.
/// </summary>
public class GlyphCastHandler : GameEventHandler
{
    /// <summary>
    /// Fireball base damage is player Level times this value, before magic resistance scales it.
    /// The real and the simulated fireball both read it, so a change here moves both the damage
    /// dealt and the damage predicted.
    /// </summary>
    public int fireballDamagePerLevel = 4;
    /// <summary>
    /// FireballGlyphCastEvent, PetrifyGlyphCastEvent and LoadBloodPowerGlyphEvent appear in both
    /// lists, because each has a real and a simulated overload below.
    /// </summary>
    public GlyphCastHandler() : base(5)
    {
        simulatedTypeList.Add(typeof(FireballGlyphCastEvent));
        simulatedTypeList.Add(typeof(PetrifyGlyphCastEvent));
        simulatedTypeList.Add(typeof(LoadBloodPowerGlyphEvent));

        typeList.Add(typeof(LoadHealGlyphEvent));
        typeList.Add(typeof(HealGlyphCastEvent));

        typeList.Add(typeof(LoadFirstStrikeGlyphEvent));
        typeList.Add(typeof(FirstStrikeGlyphCastEvent));

        typeList.Add(typeof(LoadMightGlyphEvent));
        typeList.Add(typeof(MightGlyphCastEvent));

        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(LoadDeathProtectionGlyphEvent));

        typeList.Add(typeof(ToggleBloodPowerGlyphEvent));

        typeList.Add(typeof(LoadBloodPowerGlyphEvent));
        typeList.Add(typeof(BloodPowerGlyphCastEvent));

        typeList.Add(typeof(LoadFireballGlyphEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));

        typeList.Add(typeof(LoadPoisonGlyphEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));

        typeList.Add(typeof(LoadSwapGlyphEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));

        typeList.Add(typeof(LoadPetrifyGlyphEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(PlayerPetrifyFailEvent));

        typeList.Add(typeof(LoadWallBlastGlyphEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));

        typeList.Add(typeof(LoadKnockBackGlyphEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(PlayerKnockBackFailEvent));

        typeList.Add(typeof(RevealGlyphCastEvent));

        typeList.Add(typeof(LoadSummonGlyphEvent));
        typeList.Add(typeof(SummonGlyphCastEvent));
    }

    /// <summary>
    /// Random.Range with int arguments returns 0 to 99, so resistPercent is a direct percent
    /// chance. At 25, rolls 0 to 24 resist, which is 25 of 100. At 0 nothing ever resists, and at
    /// 100 or more every roll resists.
    /// </summary>
    private bool SpellResisted(int resistPercent)
    {
        int roll = Random.Range(0, 100);
        if (roll < resistPercent)
        {
            return true;
        }
        return false;
    }

    public virtual void ProcessGameEvent(LoadHealGlyphEvent _event)
    {
        //only heal if they are poisoned, or missing health
        if (_event.player.Health < _event.player.HealthMax || _event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {

            // Heals only when HP is below max or a PoisonPlayerEffect is present, so a
            // full-health, unpoisoned player pays nothing. The cast event rides inside the
            // SpendManaEvent instead of being queued directly, and the cost goes through
            // CalcManaCost rather than the raw ManaCost.
            EventManager.AddEvent(//spend mana
                new SpendManaEvent(GameManager.player,
                    GameManager.player.CalcManaCost(_event.glyphItem.ManaCost),
                        //then cast
                    new HealGlyphCastEvent(GameManager.player,
                        _event.glyphItem
                        )
                    ));

        }
    }

    public virtual void ProcessGameEvent(HealGlyphCastEvent _event)
    {
        EventManager.AddEvent(new AnimHealEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddEvent(new AudioHealCastEvent(0f));

        // The class test reads GameManager.player, while the heal goes to _event.player. Example
        // at level 3: a paladin gains 15 health and any other class gains 12.
        if (GameManager.player.Class.GetType() == typeof(ClassPaladin))
        {
            _event.player.AddHealth(5 * _event.player.Level, false);
        }
        else
        {
            _event.player.AddHealth(4 * _event.player.Level,false);
        }
        // The poison cure is queued after the health is already added, so it resolves later than
        // the heal.
        EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player));
    }

    public virtual void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event) {
        // Blood power turns on only when the player has none of poison, mana burn or an existing
        // BloodPowerEffect. The last check stops the effect and its PlayerBloodPowerHandler from
        // being added twice.
        if(!_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect)) && !_event.player.Effects.CheckEffect(typeof(BloodPowerEffect))) {
            _event.player.Effects.AddEffect(typeof(BloodPowerEffect));
            EventManager.AddHandler(new PlayerBloodPowerHandler());
            EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
        }
    }

    public virtual void ProcessGameEvent(LoadBloodPowerGlyphEvent _event) {
        // healthLoss is read from a freshly built cast event, so the price is fixed wherever
        // BloodPowerGlyphCastEvent sets it. The test is strict: with healthLoss 5 and Health 5,
        // nothing is cast.
        BloodPowerGlyphCastEvent newEvent = new BloodPowerGlyphCastEvent(GameManager.player, _event.glyphItem);
       // only cast if we wont die
        if (_event.player.Health > newEvent.healthLoss)
        {
            // Mana cost is 0 here, because this glyph is paid in health rather than mana.
            EventManager.AddEvent(
                new SpendManaEvent(GameManager.player,0,
                    //then cast
                    newEvent
                )
            );
        }
    }
    //not a simulation
    public virtual void ProcessGameEvent(BloodPowerGlyphCastEvent _event) {
        // The health loss is queued first, then the reveal and mana gain follow in the same pass.
        PlayerHealthEvent healthEvent = new PlayerHealthEvent(_event.player, -_event.healthLoss);
        EventManager.AddEvent(healthEvent);
        //do the reveal
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;

        List<GridPos> availablePositions = new List<GridPos>();
        List<int> availableScores = new List<int>();
        int manaGained = 0;
        EventManager.AddEvent(new AudioLifestealEvent());
        int revealNum = 3;
        bool hasHiddenBlocks = false;

        for (int x = 0; x < currentGrid.xBlocks; x++)
        {
            for (int y = 0; y < currentGrid.yBlocks; y++)
            {
                if (!currentGrid.IsRevealed(x, y))
                {
                    hasHiddenBlocks = true;
                    availablePositions.Add(new GridPos(x, y));
                    int score = 0;

                    // Score is the negative Manhattan distance from the player, so nearer hidden
                    // tiles score higher. The player's own tile scores 0, and a tile 2 right and 1
                    // down scores -3.
                    score -= Mathf.Abs(_event.player.GridPosX - x);
                    score -= Mathf.Abs(_event.player.GridPosY - y);


                    availableScores.Add(score);
                }
            }
        }



        // Caps the number of reveals at the count of hidden tiles, so a grid with 2 hidden tiles
        // reveals 2, not 3.
        revealNum = Mathf.Min(availablePositions.Count, revealNum);
        int cutOff = 0;
        if (hasHiddenBlocks)
        {
            // Each pass lowers cutOff by 1, and a successful pick resets it to 0. The first pass
            // therefore accepts tiles within distance 1, and each failed pass widens the radius by
            // one. Every score is finite, so some tile always qualifies eventually, and the loop
            // ends after revealNum picks.
            while (manaGained < revealNum)
            {
                cutOff--;
                hasHiddenBlocks = false;
                GridPos bestPos = new GridPos(-100, -100);
                int bestPosInt = -1;
                // A coin flip picks the scan direction. Forward takes the first qualifying tile in
                // column-major order (x outer, y inner), and backward takes the last, so ties near
                // the player are not always broken toward one corner.
                if (Random.Range(0, 2) == 1)
                {
                    for (int i = 0; i < availablePositions.Count; i++)
                    {
                        if (availableScores[i] >= cutOff)
                        {
                            bestPosInt = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = availablePositions.Count-1; i >=0; i--)
                    {
                        if (availableScores[i] >= cutOff)
                        {
                            bestPosInt = i;
                            break;
                        }
                    }
                }
                if (bestPosInt > -1)
                {
                   
                    EventManager.AddEvent(new AnimRevealBloodPowerGlyphEvent(availablePositions[bestPosInt], 0.001f));
                    EventManager.AddEvent(new RevealEvent(currentGrid, availablePositions[bestPosInt].x, availablePositions[bestPosInt].y,false,false));

                    // Both lists are removed at the same index so that positions and scores stay
                    // aligned.
                    availablePositions.RemoveAt(bestPosInt);
                    availableScores.RemoveAt(bestPosInt);
                    
                    
                    manaGained++;
                    cutOff = 0;
                }
            }
        }
        // Mana gained is the reveal count plus one. Three reveals give 4 mana, and a fully
        // revealed grid still gives 1.
        manaGained++;
        PlayerManaEvent manaEvent = new PlayerManaEvent(_event.player, manaGained);
        EventManager.AddEvent(manaEvent);
    }
    /// <summary>
    /// The simulated path applies the same survival test but predicts only the health loss. It
    /// queues no reveal or mana.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(LoadBloodPowerGlyphEvent _event)
    {
        BloodPowerGlyphCastEvent newEvent = new BloodPowerGlyphCastEvent(_event.player, _event.glyphItem);
        //only cast if we wont die
        if (_event.player.Health > newEvent.healthLoss)
        {

            EventManager.AddSimulatedEvent(new PlayerHealthEvent(_event.player, -newEvent.healthLoss));

        }
    }
    public virtual void ProcessGameEvent(LoadFirstStrikeGlyphEvent _event)
    {
        // Only one first-strike cast may be pending. While an OnceOffFirstStrikeHandler is
        // registered, loading does nothing.
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
        if (_handler == null)
        {
            EventManager.AddEvent(//spend mana
                new SpendManaEvent(GameManager.player,
                    GameManager.player.CalcManaCost(_event.glyphItem.ManaCost),
                        //then cast
                    new FirstStrikeGlyphCastEvent(GameManager.player,
                        _event.glyphItem
                        )
                    ));

            // The dodge handler and the dodge prediction are set here at load time, alongside
            // queuing the mana spend, not in the cast handler.
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
            {
                EventManager.AddHandler(new DodgePotionHandler(5));//5 turns of dodging
            }
            AttackHandler aHandler = (AttackHandler)EventManager.GetHandlerByType(typeof(AttackHandler));
            // predictDodge is raised only when an AttackHandler exists and its awardDodge is not
            // already set.
            if (aHandler != null && !aHandler.awardDodge)
            {
                aHandler.predictDodge = true;
            }
        }

    }

    public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event)
    {
        EventManager.AddEvent(new AnimFirstStrikeEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        EventManager.AddEvent(new AudioFirstStrikeCastEvent(0f));
    }



    public virtual void ProcessGameEvent(LoadMightGlyphEvent _event)
    {
        // A registered MightHandler blocks a second cast, so only one can be active.
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(MightHandler));
        if (_handler == null)
        {
            EventManager.AddEvent(//spend mana
                new SpendManaEvent(GameManager.player,
                    GameManager.player.CalcManaCost(_event.glyphItem.ManaCost),
                        //then cast
                    new MightGlyphCastEvent(GameManager.player,
                        _event.glyphItem
                        )
                    ));

        }

    }

    public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
    {
        EventManager.AddHandler(new MightHandler());
        EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
        EventManager.AddEvent(new AudioMightCastEvent(0f));
    }


    public virtual void ProcessGameEvent(LoadDeathProtectionGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
        if (_handler == null)
        {
            // A warlord may cast at any health, and every other class only at full health. A
            // second cast is blocked while a PlayerDeathProtectionHandler is registered.
            if (_event.player.Class.GetType() == typeof(ClassWarlord) || 
                _event.player.Health >= _event.player.HealthMax)
            { 
                EventManager.AddEvent(//spend mana
                    new SpendManaEvent(GameManager.player,
                        GameManager.player.CalcManaCost(_event.glyphItem.ManaCost),
                            //then cast
                        new DeathProtectionGlyphCastEvent(GameManager.player,
                            _event.glyphItem
                            )
                        ));
            }
        }

    }

    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
    {
        EventManager.AddHandler(new PlayerDeathProtectionHandler());
        EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddEvent(new AudioDeathProtectEvent(0f));
    }

    public virtual void ProcessGameEvent(LoadPoisonGlyphEvent _event)
    {
        // When a GlyphClickHandler is already registered, this queues a right-click event at a
        // default GridPos and returns instead of loading. Otherwise the current ClickHandler is
        // removed and handed to the spell's click handler. The same pattern repeats for fireball,
        // swap, petrify, wall blast and knockback.
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new PoisonClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioPoisonLoadEvent());
    }

    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
    {
        // Without a MagicResistEffect the poison always lands, and with one it lands only if the
        // roll fails. The mouse-over refresh runs in both cases.
        if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            MagicResistEffect _effect = (MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect));
            if (SpellResisted(_effect.resistancePercentage))
            {
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0f));
                EventManager.AddEvent(new AudioSpellFailEvent(0f));
                
            }
            else
            {
                EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.target));
                EventManager.AddEvent(new AudioPoisonCastEvent(0f));
            }
        }
        else
        {
            EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.target));
            EventManager.AddEvent(new AudioPoisonCastEvent(0f));
        }

        
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
    public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new FireballClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioFireballStartEvent());
    }

    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        //player level * damage per level

        int totalDmg;
        int resistancePercent = 0;
        //awkward but checks for magic resist
        MagicResistEffect _mrEffect = (MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect));
        // Resistance stays 0 when the target has no MagicResistEffect instance.
        if (_mrEffect != null)
        {
            resistancePercent = _mrEffect.resistancePercentage;
        }
        //spell pierce negates magic resist
        if (_event.player.Effects.CheckEffect(typeof(SpellPierceEffect)))
        {
            // SpellPierceEffect on the caster sets resistance back to 0 even if the target has
            // some.
            resistancePercent = 0;
        }
        //adjust by magic resist
        totalDmg = (int)Mathf.Floor(_event.player.Level * fireballDamagePerLevel* (1f - ((float)resistancePercent / 100f)));
        //bonus dmg from corrode or burn
        if (_event.target.Effects.CheckEffect(typeof(BurningEffect)))
        {
            BurningEffect burnEffect = (BurningEffect)_event.target.Effects.GetEffectInstance(typeof(BurningEffect));
            // Burning replaces the base figure rather than adding to it: its stacks are added
            // before the resistance scaling. Example: level 3 gives 12, with 2 burn stacks and 25%
            // resist, so (12+2)*0.75 = 10.5, floored to 10.
            totalDmg = (int)Mathf.Floor((_event.player.Level * fireballDamagePerLevel + burnEffect.EffectCount)* (1f - ((float)resistancePercent / 100f)));
        }
        if (_event.target.Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            CorrodedEffect cEffect = (CorrodedEffect)_event.target.Effects.GetEffectInstance(typeof(CorrodedEffect));
            // Corrosion stacks are added after the resistance scaling, so they are never reduced.
            // Adding 3 to the 10 above gives 13.
            totalDmg += cEffect.EffectCount;
        }
        EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, _event.target, totalDmg, true));

        EventManager.AddEvent(new AnimFireballEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY),0.1f));
        EventManager.AddEvent(new AudioFireballHitEvent(0f));
        // The burn event is queued after the damage, so a later fireball on the same target gets
        // the burning bonus.
        EventManager.AddEvent(new BurnEnemyEvent(_event.player, _event.target));
   }


    /// <summary>
    /// Repeats the real fireball's damage arithmetic step for step but queues only the simulated
    /// damage event. Any change to the formula has to be made in both places to keep predictions
    /// matching.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(FireballGlyphCastEvent _event)
    {
        //player level * damage per level

        int totalDmg;
        int resistancePercent = 0;
        //awkward but checks for magic resist
        MagicResistEffect _mrEffect = (MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect));
        if (_mrEffect != null)
        {
            resistancePercent = _mrEffect.resistancePercentage;
        }
        //spell pierce negates magic resist
        if (_event.player.Effects.CheckEffect(typeof(SpellPierceEffect)))
        {
            resistancePercent = 0;
        }
        //adjust by magic resist
        totalDmg = (int)Mathf.Floor(_event.player.Level * fireballDamagePerLevel * (1f - ((float)resistancePercent / 100f)));
        //bonus dmg from corrode or burn
        if (_event.target.Effects.CheckEffect(typeof(BurningEffect)))
        {
            BurningEffect burnEffect = (BurningEffect)_event.target.Effects.GetEffectInstance(typeof(BurningEffect));
            totalDmg = (int)Mathf.Floor((_event.player.Level * fireballDamagePerLevel + burnEffect.EffectCount) * (1f - ((float)resistancePercent / 100f)));
        }
        if (_event.target.Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            CorrodedEffect cEffect = (CorrodedEffect)_event.target.Effects.GetEffectInstance(typeof(CorrodedEffect));
            totalDmg += cEffect.EffectCount;
        }
        EventManager.AddSimulatedEvent(new PlayerDealSpellDamageEvent(_event.player, _event.target, totalDmg, true));
    }

    public virtual void ProcessGameEvent(LoadSwapGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new SwapGlyphClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioTeleportLoadEvent());
    }

    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        // As with poison, a magic-resistant target can resist the swap. On success, the swap
        // event, the teleport animation from player to target, and the audio are queued in that
        // order.
        if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            MagicResistEffect _effect = (MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect));
            if (SpellResisted(_effect.resistancePercentage))
            {
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0f));
                EventManager.AddEvent(new AudioSpellFailEvent(0f));
            }
            else
            {
                EventManager.AddEvent(new PlayerSwapSuccessEvent(_event.player, _event.target));
                EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0.1f));
                EventManager.AddEvent(new AudioTeleportCastEvent());
            }
        }
        else
        {
            EventManager.AddEvent(new PlayerSwapSuccessEvent(_event.player, _event.target));
            EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0.1f));
            EventManager.AddEvent(new AudioTeleportCastEvent(0f));
        }
    }
    public virtual void ProcessGameEvent(LoadPetrifyGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new PetrifyClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioPetrifyLoadEvent());
    }

    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {

        
        // With no target enemy, the cast places a wall at _event.pos on the current grid instead
        // of petrifying.
        if (_event.target != null)
        {
            if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect)))
            {
                MagicResistEffect _effect = (MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect));
                if (SpellResisted(_effect.resistancePercentage))
                {
                    EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0f));
                    EventManager.AddEvent(new AudioSpellFailEvent(0f));
                }
                else
                {
                    
                    EventManager.AddEvent(new EnemyPetrifyEvent(_event.player, _event.target));
                }
            }
            else
            {
                EventManager.AddEvent(new EnemyPetrifyEvent(_event.player, _event.target));
            }
        }
        else
        {
            EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, _event.pos));
        }
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessSimulatedGameEvent(PetrifyGlyphCastEvent _event)
    {
        // Predicts 1 experience only when the target is slowed and lacks NoExperienceEffect. An
        // empty-tile cast, with a null target, predicts nothing.
        if (_event.target != null && _event.target.Effects.CheckEffect(typeof(SlowedEffect)) && !_event.target.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, null, 1));
        }

    }

    public virtual void ProcessGameEvent(PlayerPetrifyFailEvent _event)
    {
        // A failed petrify gives the enemy a PhysicalResistEffect built with 25 and 100, then
        // plays the fail animation and sound at the enemy.
        _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 25, 100));
        EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
        EventManager.AddEvent(new AudioSpellFailEvent(0f));
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
    public virtual void ProcessGameEvent(LoadWallBlastGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new WallBlastClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioWallBreakLoadEvent());
    }

    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        // Removes the wall at the target position, then queues a mouse-over there so the hover
        // state refreshes against the changed tile.
        EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, _event.targetPos));
        EventManager.AddEvent(new MouseOverGridEvent(_event.targetPos));
    }
    public virtual void ProcessGameEvent(LoadKnockBackGlyphEvent _event)
    {
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (_handler != null)
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
            return;
        }
        GameEventHandler _normalHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(_normalHandler);
        EventManager.AddHandler(new KnockBackClickHandler(_normalHandler, _event.glyphItem));
        EventManager.AddEvent(new AudioKnockBackLoadEvent());
    }

    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        // The knockback is measured from the player's position. Its value is 60% of
        // AdjustedBaseDamage, with the fraction dropped by the int cast: 17 gives 10.2, which
        // becomes 10.
        EventManager.AddEvent(new EnemyKnockBackEvent(_event.target, new GridPos(_event.player.GridPosX, _event.player.GridPosY), (int)(_event.player.AdjustedBaseDamage*0.6f)));
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessGameEvent(PlayerKnockBackFailEvent _event)
    {
        // A failed knockback weakens GameManager.player, not _event.player.
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
        EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
        EventManager.AddEvent(new AudioSpellFailEvent(0f));
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

   

    protected float CheckDistance(GridPos g1, GridPos g2)
    {
        // Returns the straight-line distance between two grid positions. From (0,0) to (3,4) it is
        // 5.
        return Mathf.Sqrt((g1.x - g2.x) * (g1.x - g2.x) + (g1.y - g2.y) * (g1.y - g2.y));
    }
    public virtual void ProcessGameEvent(RevealGlyphCastEvent _event)
    {
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;

        List<GridPos> availablePositions = new List<GridPos>();
        List<int> availableScores = new List<int>();
        int manaGained = 0;
        // Unlike blood power, this reveal scores hidden tiles by what they contain rather than by
        // distance. It grants no mana; manaGained here counts reveals only.
        EventManager.AddEvent(new AudioLemmisiCastEvent());
        int revealNum = 3;
        bool hasHiddenBlocks = false;

        for (int x = 0; x < currentGrid.xBlocks; x++)
        {
            for (int y = 0; y < currentGrid.yBlocks; y++)
            {
                if (!currentGrid.IsRevealed(x, y))
                {
                    hasHiddenBlocks = true;
                    availablePositions.Add(new GridPos(x, y));
                    int score = 0;

                    // An enemy adds 1 and a boss adds 2 more, so a hidden boss scores 3.
                    if (currentGrid.IsEnemy(x,y))
                    {
                        score++;
                        if (currentGrid.GetEnemy(x,y).IsBoss)
                        {
                            score += 2;
                        }
                    }
                    // Each pickup is matched by exact type through GetType(), so subclasses of
                    // these types add nothing. Scores from several pickups on one tile add up.
                    foreach (PickupBase p in currentGrid.GetPickupList(x,y))
                    {
                        if (p.GetType() == typeof(AltarInteraction))
                        {
                            score += 4;
                        }
                        if (p.GetType() == typeof(PickupInteraction))
                        {
                            score += 3;
                            // A pickup whose item type is a strict subclass of GlyphItem scores
                            // 3+3 = 6. A hidden boss on the same tile would bring it to 9.
                            if (((PickupInteraction)p).item.GetType().IsSubclassOf(typeof(GlyphItem))){
                                score += 3;
                            }
                        }
                        if (p.GetType() == typeof(DungeonStairsInteraction))
                        {
                            score += 4;
                        }
                        if (p.GetType() == typeof(ShopInteraction))
                        {
                            score += 3;
                        }
                        if (p.GetType() == typeof(PotionShopInteraction))
                        {
                            score += 3;
                        }
                        if (p.GetType() == typeof(AttackPickup))
                        {
                            score += 2;
                        }
                        if (p.GetType() == typeof(HealthPickup))
                        {
                            score += 2;
                        }
                        if (p.GetType() == typeof(ManaPickup))
                        {
                            score += 2;
                        }
                        if (p.GetType() == typeof(GoldPickup))
                        {
                            score += 1;
                        }
                    }
                    

                    availableScores.Add(score);
                }
            }
        }
        // With no hidden tiles the method returns before the loop, so it queues nothing beyond the
        // cast audio.
        revealNum = Mathf.Min(availablePositions.Count, revealNum);


        if (!hasHiddenBlocks)
        {
            return;
        }


        // The first pass lowers cutOff to 6, so only tiles scoring 6 or more qualify, such as a
        // glyph pickup or an altar together with an enemy. A failed pass lowers it by 1. A success
        // lowers it once more, so the next pass starts 2 lower.
        int cutOff = 7;
        while (manaGained < revealNum)
        {
            cutOff--;
            hasHiddenBlocks = false;
            GridPos bestPos = new GridPos(-100, -100);
            int bestPosInt = -1;
            //random loop
            for (int j = Random.Range(0, availablePositions.Count); j < availablePositions.Count; j++)
            {
                // The scan starts at a random index and runs only to the end of the list. A
                // qualifying tile is kept, and a coin flip either stops there or lets a later
                // qualifying tile replace it. Once cutOff reaches 0, every tile qualifies,
                // including the start index, so each pass then picks one and the loop ends.
                if (availableScores[j] >= cutOff)
                {
                    bestPosInt = j;
                    if (Random.Range(0, 2) == 1)
                    {
                        break;
                    }
                }
            }
            if (bestPosInt > -1)
            {
                EventManager.AddEvent(new AnimRevealGlyphEvent(availablePositions[bestPosInt], 0.001f));
                EventManager.AddEvent(new RevealEvent(currentGrid, availablePositions[bestPosInt].x, availablePositions[bestPosInt].y));

                // Positions and scores are removed at the same index to keep the two lists
                // aligned.
                availablePositions.RemoveAt(bestPosInt);
                availableScores.RemoveAt(bestPosInt);

                manaGained++;
                cutOff--;
            }
        }
    }


    public virtual void ProcessGameEvent(LoadSummonGlyphEvent _event)
    {
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
        List<EnemyBase> availableEnemies = new List<EnemyBase>();
        List<EnemyBase> finalEnemies1 = new List<EnemyBase>();
        List<EnemyBase> finalEnemies2 = new List<EnemyBase>();
        // filter potential enemies
        for (int x = 0; x < currentGrid.xBlocks; x++)
        {
            for (int y = 0; y < currentGrid.yBlocks; y++)
            {
                if (currentGrid.IsEnemy(x, y))
                {
                    EnemyBase enemy = currentGrid.GetEnemy(x, y);
                    //too high level/immune to magic/pacifist
                    if (enemy.IsMagicImmune() || enemy.Level > _event.player.Level || enemy.Effects.CheckEffect(typeof(PacifistEffect)))
                    {
                        // Enemies that are magic immune, above the player's level or pacifist are
                        // never candidates.
                        continue;
                    }
                    List<EnemyBase> activeList;
                    //slowed enemies are preferred
                    if (enemy.Effects.CheckEffect(typeof(SlowedEffect)))
                    {
                        // Sorts each candidate into one of three buckets: slowed, else magic
                        // resistant, else plain.
                        activeList = finalEnemies1;
                    }
                    //if not, then any with magic resist
                    else if (enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
                    {
                        activeList = finalEnemies2;
                    }
                    else
                    {
                        //any if neither of those two are present
                        activeList = availableEnemies;
                    }
                    int indexToInsert = -1;
                    // Finds the first entry whose level is at or below the new enemy's level, so
                    // each bucket stays in descending level order. Into [5,3], a 4 goes at index
                    // 1, giving [5,4,3]. A 6 goes at index 0, and a 2 matches nothing and is
                    // appended.
                    for (int i = 0; i < activeList.Count; i++)
                    {
                        EnemyBase anEnemy = activeList[i];
                        if (anEnemy.Level <= enemy.Level)
                        {
                            indexToInsert = i;
                            i = activeList.Count;
                        }
                    }
                    if (indexToInsert == -1||indexToInsert == activeList.Count)
                    {
                        activeList.Add(enemy);
                    }
                    else
                    {
                        activeList.Insert(indexToInsert, enemy);
                    }
                }
            }
        }
        
        List<EnemyBase> finalEnemies = new List<EnemyBase>();
        // Bucket order when choosing: plain enemies first, then magic resistant, then slowed, as
        // each earlier bucket is empty.
        List<EnemyBase> activeList2 = availableEnemies;

        if (activeList2.Count == 0)
        {
            activeList2 = finalEnemies2;
        }
        if (activeList2.Count == 0)
        {
            activeList2 = finalEnemies1;
        }
        if (activeList2.Count > 0)
        {
            int j = 0;
            // Takes the leading run of entries sharing the first entry's level, which is the
            // highest level in the bucket. From [5,5,4] it takes both 5s.
            while (activeList2[0].Level == activeList2[j].Level)
            {
                finalEnemies.Add(activeList2[j]);
                j++;
                if (j >= activeList2.Count)
                {
                    break;
                }
            }
        }
        if (finalEnemies.Count > 0)
        {
            //randomly select an eligible enemy, and try to cast
            EnemyBase enemyToTeleport = finalEnemies[Random.Range(0, finalEnemies.Count)];

            GridPos teleDest = new GridPos();
            // The destination is a random clear position near the player, chosen at load time and
            // carried in the cast event.
            teleDest = currentGrid.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX,_event.player.GridPosY),true);
            EventManager.AddEvent(new SpendManaEvent(GameManager.player,
                GameManager.player.CalcManaCost(_event.glyphItem.ManaCost),
                    //then cast
                new SummonGlyphCastEvent(GameManager.player,
                    _event.glyphItem,
                        enemyToTeleport,
                        teleDest
                    )
                ));
        }
    }
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event)
    {
        // After a successful or unresisted summon, the enemy is blinked to the destination and
        // slowed if not already. The slow is applied directly, while the blink is only queued.
        if (_event.enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            MagicResistEffect _effect = (MagicResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(MagicResistEffect));
            if (SpellResisted(_effect.resistancePercentage))
            {
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
                EventManager.AddEvent(new AudioSpellFailEvent(0f));
            }
            else
            {
                EventManager.AddEvent(new EnemyBlinkEvent(_event.enemy, _event.destination, true));
                if (!_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)))
                {
                    _event.enemy.Effects.AddEffect(typeof(SlowedEffect));
                }
                EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY),_event.destination, 0.1f));
                EventManager.AddEvent(new AudioSummonCastEvent(0f));
            }
        }
        else
        {
            EventManager.AddEvent(new EnemyBlinkEvent(_event.enemy, _event.destination, true));
            if (!_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)))
            {
                _event.enemy.Effects.AddEffect(typeof(SlowedEffect));
            }
            EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _event.destination, 0.1f));
            EventManager.AddEvent(new AudioSummonCastEvent(0f));
        }



    }

    
}

/// <summary>
/// Adds nothing to ClickHandler. The load methods above look a handler of this type up to decide
/// whether a targeting mode is already active.
/// </summary>
public class GlyphClickHandler : ClickHandler
{
    public GlyphClickHandler():base() { }


}
public class GoldHandler : GameEventHandler
{
    /// <summary>
    /// Handles starting, spent and earned gold. Each change is written straight to player.Gold.
    /// </summary>
    public GoldHandler() : base(1)
    {
        typeList.Add(typeof(SetStartingGoldEvent));
        typeList.Add(typeof(SpendGoldEvent));
        typeList.Add(typeof(SimulatedSpendGoldEvent));
        typeList.Add(typeof(EarnGoldEvent));
    }

    public virtual void ProcessGameEvent(SetStartingGoldEvent _event)
    {
        _event.player.Gold = _event.gold;
    }

    public virtual void ProcessGameEvent(SpendGoldEvent _event)
    {
        // Subtracts the amount as given and plays the gold sound.
        _event.player.Gold = _event.player.Gold - _event.amount;
        EventManager.AddEvent(new AudioGoldPickupEvent());
    }
    /// <summary>
    /// The simulated gold spend is accepted but changes nothing.
    /// </summary>
    public virtual void ProcessGameEvent(SimulatedSpendGoldEvent _event)
    {
        
    }

    public virtual void ProcessGameEvent(EarnGoldEvent _event)
    {
        _event.player.Gold = _event.player.Gold + _event.amount;
       
        EventManager.AddEvent(new AudioGoldPickupEvent());
    }


}
public class HealthPotionHandler : GameEventHandler
{
    public HealthPotionHandler() : base(5)
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
        simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));

    }

    public void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // Restores 40% of HealthMax with the fraction dropped. HealthMax 23 gives 9.2, which
        // becomes 9. Capping at max is left to AddHealth.
        int healthToAdd = (int)System.Math.Floor((double)(_event.player.HealthMax * 0.4f));
       
        _event.player.AddHealth(healthToAdd, false);
    
    }
    public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
    {
        // Adds the same 40% to the running predicted health and caps it at HealthMax. With
        // HealthMax 23 and a prediction of 20, the result is 23, not 29.
        int healthToAdd = (int)System.Math.Floor((double)(_event.player.HealthMax * 0.4f));
        _event.finalPlayerHealth += healthToAdd;
        if (_event.finalPlayerHealth > _event.player.HealthMax)
        {
            _event.finalPlayerHealth = _event.player.HealthMax;
        }
    }
}
