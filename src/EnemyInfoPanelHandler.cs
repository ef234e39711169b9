/// <summary>
/// Drives the combat-prediction part of an enemy info panel from game events. Simulated attack and
/// status events set the panel's prediction text and health-bar preview and queue a thought-bubble
/// event. The melee, spell and assassinate cases also queue a simulated EnemyDeathEvent unless the
/// enemy has NoExperienceEffect. Real events refresh the panel after a player health change and
/// queue the health-bar loss animation after damage. Every method works on the panel passed to the
/// constructor, and its Enemy is the bubble target wherever the event's own enemy is not used.
/// </summary>
public class EnemyInfoPanelHandler : GameEventHandler
{
    /// <summary>
    /// Panel whose text, health bar and Enemy every handler reads or writes; it is set once in the
    /// constructor.
    /// </summary>
    protected EnemyInfoPanel panel;
    /// <summary>
    /// Fetched once in the constructor; every prediction text is looked up through it by key.
    /// </summary>
    protected TextManager textManager;


    //constructor
    public EnemyInfoPanelHandler(EnemyInfoPanel _panel) : base(1000)
    {
        //save reference to panel
        panel = _panel;

        //create type list
        typeList.Add(typeof(PlayerHealthEvent));
        simulatedTypeList.Add(typeof(PlayerDodgeEvent));
        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(AssassinateEvent));
        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(PlayerWeakenEvent));
        simulatedTypeList.Add(typeof(PlayerLowerResistEvent));
        simulatedTypeList.Add(typeof(PlayerCursedEvent));
        simulatedTypeList.Add(typeof(PlayerCorrosionEvent));
        simulatedTypeList.Add(typeof(PlayerPetrificationEvent));
        simulatedTypeList.Add(typeof(PlayerPoisonedEvent));
        simulatedTypeList.Add(typeof(PlayerManaBurnedEvent));
        simulatedTypeList.Add(typeof(PlayerDealSpellDamageEvent));
        simulatedTypeList.Add(typeof(PlayerInteractWithEnemyEvent));
        // PlayerDealMeleeDamageEvent and PlayerDealSpellDamageEvent are in both lists: the
        // simulated overloads preview the outcome, and the real ones animate the health loss.
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));

        //get text manager
        textManager = TextManager.getTextManager();
    }

    //events
    public void ProcessGameEvent(PlayerHealthEvent _event)
    {
        // The refresh reads the new player health; the simulated attack that follows is aimed at
        // the panel's enemy, not at one carried by the event.
        panel.RefreshPanel();
        EventManager.AddSimulatedEvent(new AttackEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerDodgeEvent _event)
    {
        // The bubble targets panel.Enemy here, as in the weaken, lower-resist, cursed, corrosion
        // and petrify cases; the poison and mana-burn cases use the event's enemy.
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_DODGE");
        EventManager.AddEvent(new ThoughtBubbleDodgeEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerInteractWithEnemyEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_QUEST");
    }

    public void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // The preview is the enemy's health after the hit and is not clamped to zero as in the
        // spell case; the safe bubble is queued on every simulated melee hit.
        panel.HealthBar.PreviewValue = _event.finalEnemyHealth;
        EventManager.AddEvent(new ThoughtBubbleSafeEvent(_event.player, _event.enemy));
        // Health the player keeps without this hit's life steal: finalPlayerHealth 5 with
        // lifeStealAmount 3 gives 2, so victory can still be predicted; 3 with 3 gives 0, which
        // goes to the protected branch.
        int lifeStealValue = _event.finalPlayerHealth;
        if (_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)))
        {
            lifeStealValue -= ((PlayerLifeStealEffect)_event.player.Effects.GetEffectInstance(typeof(PlayerLifeStealEffect))).lifeStealAmount;
        }

        // Victory needs the player to survive without life steal and the enemy to reach zero. The
        // enemy's DeathProtectionEffect blocks it unless the player has AssasinSwiftHandEffect and
        // a strictly higher level.
        if (lifeStealValue > 0 && _event.finalEnemyHealth <= 0)
        {
            if (!_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)) || (_event.player.Effects.CheckEffect(typeof(AssasinSwiftHandEffect)) && _event.enemy.Level < _event.player.Level))
            {
                panel.PredictionText = textManager.GetText("UI_CombatPrediction_VICTORY");
                EventManager.AddEvent(new ThoughtBubbleVictoryEvent(_event.player, _event.enemy));
            }

        }
        // Only reached when the player would not survive without life steal, so this test and the
        // one above never both pass; if neither does, the prediction text is left as it was.
        if (lifeStealValue <= 0 && _event.finalEnemyHealth <= 0 && _event.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            if (_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
            {
                panel.PredictionText = textManager.GetText("UI_CombatPrediction_PROTECTED");
            }
            else
            {
                panel.PredictionText = textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
            }
        }

        // Queued whenever the enemy lacks NoExperienceEffect, whether or not this hit is predicted
        // to kill it.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
        }
    }

    public void ProcessSimulatedGameEvent(AssassinateEvent _event)
    {
        // An assassination is previewed as an outright kill, with an empty bar and victory and no
        // protection checks.
        panel.HealthBar.PreviewValue = 0;
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_VICTORY");
        EventManager.AddEvent(new ThoughtBubbleVictoryEvent(_event.player, _event.enemy));

        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
        }
    }

    public void ProcessSimulatedGameEvent(PlayerDealSpellDamageEvent _event)
    {
        EventManager.AddEvent(new ThoughtBubbleSafeEvent(_event.player, _event.enemy));
        // Victory here checks finalPlayerHealth directly, with no life-steal adjustment, and looks
        // only at the enemy's DeathProtectionEffect.
        if (_event.finalPlayerHealth > 0 && _event.finalEnemyHealth <= 0)
        {
            // The clamp is written back into the event, so a predicted -4 becomes 0 in the preview
            // below and for any later reader of the event; when the player would die, a negative
            // value stays.
            _event.finalEnemyHealth = 0;
            if (!_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
            {
                panel.PredictionText = textManager.GetText("UI_CombatPrediction_VICTORY");
                EventManager.AddEvent(new ThoughtBubbleVictoryEvent(_event.player, _event.enemy));
            }
        }
        panel.HealthBar.PreviewValue = _event.finalEnemyHealth;
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
        }
    }

    public void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // DEATH is set first and replaced by PROTECTED when GameManager.player, not the event's
        // player, has DeathProtectionEffect; the death bubble is queued in both cases.
        if (_event.finalPlayerHealth <= 0)
        {
            panel.PredictionText = textManager.GetText("UI_CombatPrediction_DEATH");
            if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
            {
                panel.PredictionText = textManager.GetText("UI_CombatPrediction_PROTECTED");
            }
            EventManager.AddEvent(new ThoughtBubbleDeathEvent(_event.player, _event.enemy));
        }
    }

    public void ProcessSimulatedGameEvent(PlayerPetrificationEvent _event)
    {
        // With protection only the text changes, and no petrify bubble is queued.
        if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            panel.PredictionText = textManager.GetText("UI_CombatPrediction_PROTECTED");
        }
        else
        {
            panel.PredictionText = textManager.GetText("UI_CombatPrediction_PETRIFIED");
            EventManager.AddEvent(new ThoughtBubblePetrifyEvent(_event.player, panel.Enemy));
        }
    }

    public void ProcessSimulatedGameEvent(PlayerWeakenEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_WEAKEN");
        EventManager.AddEvent(new ThoughtBubbleWeakenEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerLowerResistEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_RESISTDOWN");
        EventManager.AddEvent(new ThoughtBubbleLowerResistEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerCursedEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_CURSED");
        EventManager.AddEvent(new ThoughtBubbleLowerResistEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerCorrosionEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_CORROSION");
        EventManager.AddEvent(new ThoughtBubbleCorrosionEvent(_event.player, panel.Enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerPoisonedEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_POISONED");
        EventManager.AddEvent(new ThoughtBubblePoisonEvent(_event.player, _event.enemy));
    }

    public void ProcessSimulatedGameEvent(PlayerManaBurnedEvent _event)
    {
        panel.PredictionText = textManager.GetText("UI_CombatPrediction_MANABURN");
        EventManager.AddEvent(new ThoughtBubbleManaBurnEvent(_event.player, _event.enemy));
    }

    /// <summary>
    /// Animates the bar from finalEnemyHealth down to finalEnemyHealth minus damage, floored at
    /// zero: 10 with 4 damage ends at 6, and 10 with 15 ends at 0.
    /// </summary>
    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        //add health bar loss event
        EventManager.AddEvent(new AnimLoseHealthBarEvent(panel.HealthBar, _event.finalEnemyHealth, UnityEngine.Mathf.Max(_event.finalEnemyHealth - _event.damage, 0)));
    }

    /// <summary>
    /// Same animation as the melee case, fed by the spell event's values.
    /// </summary>
    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        //add health bar loss event
        EventManager.AddEvent(new AnimLoseHealthBarEvent(panel.HealthBar, _event.finalEnemyHealth, UnityEngine.Mathf.Max(_event.finalEnemyHealth - _event.damage, 0)));
    }
}
