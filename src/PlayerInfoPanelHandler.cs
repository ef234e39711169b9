/*
 * Keeps the player info panel's health, mana and experience bars and its gold, piety, damage and
 * conversion displays in step with the player. Simulated events write PreviewValue, and sometimes
 * CurrentValue, so a pending action is shown before it happens. Live events write real current and
 * maximum values, post bar-loss animations and update texts and tooltips. Mouse-over of grid x up
 * to 19 and UIRefreshPanelsEvent dismiss a preview by setting it equal to the current value.
 */
using UnityEngine;

public class PlayerInfoPanelHandler : GameEventHandler
{
    /// <summary>
    /// The bars and displays that every handler here writes; it also supplies the player read by
    /// the reset handlers.
    /// </summary>
    protected PlayerInfoPanel panel;

    public PlayerInfoPanelHandler( PlayerInfoPanel _panel ) : base( 1000 )
    {
        this.panel = _panel;
        this.simulatedTypeList.Add( typeof( EnemyDealMeleeDamageEvent ) );
        this.simulatedTypeList.Add( typeof( PlayerDealMeleeDamageEvent ) );
        this.simulatedTypeList.Add( typeof( SpendManaEvent ) );
        this.simulatedTypeList.Add( typeof( CheckManaEvent ) );
        this.simulatedTypeList.Add( typeof( PlayerPetrificationEvent ) );
        this.simulatedTypeList.Add( typeof( ExperienceEvent ) );
        this.simulatedTypeList.Add( typeof( QuaffHealthPotionEvent ) );
        this.simulatedTypeList.Add( typeof( LoadHealGlyphEvent ) );
        this.simulatedTypeList.Add( typeof( QuaffManaPotionEvent ) );
        this.simulatedTypeList.Add( typeof ( PlayerHealthEvent ) );

        this.typeList.Add( typeof( LevelUpEvent ) );
        this.typeList.Add( typeof( ExperienceEvent ) );
        this.typeList.Add( typeof( UIUpdatePlayerHealthEvent ) );
        this.typeList.Add( typeof( UIUpdatePlayerManaEvent ) );
        this.typeList.Add( typeof( UIPlayerDamageEvent ) );
        this.typeList.Add( typeof( PlayerPietyEvent ) );
        this.typeList.Add( typeof( SpendGoldEvent ) );
        this.typeList.Add( typeof( SetStartingGoldEvent ) );
        this.typeList.Add( typeof( EarnGoldEvent ) );
        this.typeList.Add( typeof( MouseOverGridEvent ) );
        this.typeList.Add( typeof( PlayerConvertItemEvent ) );
        this.typeList.Add( typeof( UIUpdatePlayerConversionEvent ) );
        this.typeList.Add( typeof( UIRefreshPanelsEvent ) );
    }

    /// <summary>
    /// Shows the health the player would have after the enemy's melee hit, as computed on the
    /// event.
    /// </summary>
    public void ProcessSimulatedGameEvent( EnemyDealMeleeDamageEvent _event )
    {
        panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
    }

    public void ProcessSimulatedGameEvent( PlayerDealMeleeDamageEvent _event )
    {
        panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
    }

    /// <summary>
    /// Projects mana after the cost. Only when the player can pay, including paying exactly down to
    /// 0, is the successEvent posted as simulated, so the rest of the action is previewed too. E.g.
    /// mana 10 and cost 4 preview 6 and continue; cost 12 previews 0 and stops.
    /// </summary>
    public void ProcessSimulatedGameEvent( SpendManaEvent _event )
    {
        int finalPlayerMana = _event.player.Mana - _event.manaCost;

        if ( finalPlayerMana < 0 )
        {
            finalPlayerMana = 0;
		}
		else
		{
            EventManager.AddSimulatedEvent( _event.successEvent );
        }

        panel.ManaBar.PreviewValue = finalPlayerMana;
    }

    /// <summary>
    /// Same projection as SpendManaEvent, floored at 0, but it never posts a follow-up event.
    /// </summary>
    public void ProcessSimulatedGameEvent( CheckManaEvent _event )
    {
        int finalPlayerMana = _event.player.Mana - _event.manaCost;
        if ( finalPlayerMana < 0 )
        {
            finalPlayerMana = 0;
        }
        panel.ManaBar.PreviewValue = finalPlayerMana;
    }

    /// <summary>
    /// Petrification is previewed as the health bar emptying to 0.
    /// </summary>
    public void ProcessSimulatedGameEvent( PlayerPetrificationEvent _event )
    {
        panel.HealthBar.PreviewValue = 0;
    }

    /// <summary>
    /// The projected experience, capped at ExpNextLevel, goes into CurrentValue and the present
    /// amount into PreviewValue; e.g. 40 plus 15 with 50 needed shows 50 over a preview of 40.
    /// </summary>
    public void ProcessSimulatedGameEvent( ExperienceEvent _event )
    {
        int experience = _event.player.Experience + _event.experience;
        if ( experience > _event.player.ExpNextLevel )
        {
            experience = _event.player.ExpNextLevel;
        }

        panel.ExpBar.CurrentValue = experience;
        panel.ExpBar.PreviewValue = _event.player.Experience;
    }

    /// <summary>
    /// The larger of the present and projected values goes into CurrentValue and the smaller into
    /// PreviewValue, so both gains and losses are drawn; e.g. health 30 rising to 45 sets
    /// CurrentValue 45 and PreviewValue 30. Equal values leave the bar untouched.
    /// </summary>
    public void ProcessSimulatedGameEvent( QuaffHealthPotionEvent _event )
    {
        if ( _event.finalPlayerHealth != _event.player.Health )
        {
            if ( _event.finalPlayerHealth > _event.player.Health )
            {
                panel.HealthBar.CurrentValue = _event.finalPlayerHealth;
                panel.HealthBar.PreviewValue = _event.player.Health;
            }
            else
            {
                panel.HealthBar.CurrentValue = _event.player.Health;
                panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
            }
        }

        if ( _event.finalPlayerMana != _event.player.Mana )
        {
            if ( _event.finalPlayerMana > _event.player.Mana )
            {
                panel.ManaBar.CurrentValue = _event.finalPlayerMana;
                panel.ManaBar.PreviewValue = _event.player.Mana;
            }
            else
            {
                panel.ManaBar.CurrentValue = _event.player.Mana;
                panel.ManaBar.PreviewValue = _event.finalPlayerMana;
            }
        }
    }

    /// <summary>
    /// Computes the heal here rather than reading it from the event: 4 per level, or 5 when
    /// GameManager.player's class is exactly ClassPaladin (a subclass does not match), capped at
    /// HealthMax. E.g. level 6 at 90 of 100 health heals 24 but previews 100; at full health
    /// nothing changes.
    /// </summary>
    public void ProcessSimulatedGameEvent( LoadHealGlyphEvent _event )
    {
        int healAmount = _event.player.Level * 4;
        if ( GameManager.player.Class.GetType() == typeof( ClassPaladin ) ) healAmount = _event.player.Level * 5;


        int finalPlayerHealth = _event.player.Health;
        finalPlayerHealth += healAmount;
        if ( finalPlayerHealth > _event.player.HealthMax )
        {
            finalPlayerHealth = _event.player.HealthMax;
        }

        if ( finalPlayerHealth != _event.player.Health )
        {
            if ( finalPlayerHealth > _event.player.Health )
            {
                panel.HealthBar.CurrentValue = finalPlayerHealth;
                panel.HealthBar.PreviewValue = _event.player.Health;
            }
            else
            {
                panel.HealthBar.CurrentValue = _event.player.Health;
                panel.HealthBar.PreviewValue = finalPlayerHealth;
            }
        }
    }

    /// <summary>
    /// Same larger-into-current rule as the health-potion preview, applied to the event's projected
    /// values, whose finalPlayerMana other handlers such as BloodmageManaPotionHandler add to.
    /// </summary>
    public void ProcessSimulatedGameEvent( QuaffManaPotionEvent _event )
    {
        if ( _event.finalPlayerHealth != _event.player.Health )
        {
            if ( _event.finalPlayerHealth > _event.player.Health )
            {
                panel.HealthBar.CurrentValue = _event.finalPlayerHealth;
                panel.HealthBar.PreviewValue = _event.player.Health;
            }
            else
            {
                panel.HealthBar.CurrentValue = _event.player.Health;
                panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
            }
        }

        if ( _event.finalPlayerMana != _event.player.Mana )
        {
            if ( _event.finalPlayerMana > _event.player.Mana )
            {
                panel.ManaBar.CurrentValue = _event.finalPlayerMana;
                panel.ManaBar.PreviewValue = _event.player.Mana;
            }
            else
            {
                panel.ManaBar.CurrentValue = _event.player.Mana;
                panel.ManaBar.PreviewValue = _event.finalPlayerMana;
            }
        }
    }
    /// <summary>
    /// Previews currentHealth plus healthChange as given, with no clamp to 0 or HealthMax.
    /// </summary>
    public void ProcessSimulatedGameEvent( PlayerHealthEvent _event )
    {
        panel.HealthBar.PreviewValue = _event.currentHealth + _event.healthChange;
    }

    /// <summary>
    /// All three gold events share this; it reads the player's gold when handled, so the gold must
    /// already have changed.
    /// </summary>
    protected void UpdateGoldDisplay( PlayerObject _player )
    {
        panel.GoldDisplay.SetValue( _player.Gold );
    }

    public void ProcessGameEvent( SpendGoldEvent _event )
    {
        UpdateGoldDisplay( _event.player );
    }

    public void ProcessGameEvent( SetStartingGoldEvent _event )
    {
        UpdateGoldDisplay( _event.player );
    }

    public void ProcessGameEvent( EarnGoldEvent _event )
    {
        UpdateGoldDisplay( _event.player );
    }

    public void ProcessGameEvent( PlayerPietyEvent _event )
    {
        panel.PietyDisplay.SetValue( _event.player.Piety );
    }

    /// <summary>
    /// Resets the bars to the new level's maxima and rebuilds the health tooltip from HealthRegen
    /// times Level, rounded, e.g. 0.6 at level 7 gives 4.
    /// </summary>
    public void ProcessGameEvent( LevelUpEvent _event )
    {
        panel.HealthBar.MaxValue = _event.player.HealthMax;
        panel.HealthBar.CurrentValue = _event.player.Health;
        panel.HealthDisplay.ToolTip = string.Format( TextManager.getTextManager().GetText( "UI_PlayerHealth" ), (int)Mathf.Round( _event.player.HealthRegen * _event.player.Level ) );
        panel.ManaBar.MaxValue = _event.player.ManaMax;
        panel.ManaBar.CurrentValue = _event.player.Mana;
    }

    /// <summary>
    /// Updates the experience bar and its level/progress text, then refreshes the whole panel.
    /// </summary>
    public void ProcessGameEvent( ExperienceEvent _event )
    {
        panel.ExpBar.CurrentValue = _event.player.Experience;
        panel.ExpBar.MaxValue = _event.player.ExpNextLevel;
        panel.ExpBar.Text = string.Format( TextManager.getTextManager().GetText( "UI_PlayerExp" ), _event.player.Level, _event.player.Experience, _event.player.ExpNextLevel );

        panel.RefreshPanel();
    }

    /// <summary>
    /// The damage display shows the value cast to int, while the tooltip formats base damage, bonus
    /// percentage and total.
    /// </summary>
    public void ProcessGameEvent( UIPlayerDamageEvent _event )
    {
        panel.DamageDisplay.SetValue( (int)_event.player.Damage );
        panel.DamageDisplay.ToolTip = string.Format( TextManager.getTextManager().GetText( "UI_PlayerDmg" ), _event.player.AdjustedBaseDamage, _event.player.BonusDamagePercentage, _event.player.Damage );
    }

    /// <summary>
    /// Only a drop, oldHealth above newHealth, posts the loss animation; gains just set the bar.
    /// </summary>
    public void ProcessGameEvent( UIUpdatePlayerHealthEvent _event )
    {
        panel.HealthBar.CurrentValue = _event.player.Health;
        panel.HealthBar.MaxValue = _event.player.HealthMax;

        if ( _event.oldHealth > _event.newHealth )
        {
            EventManager.AddEvent( new AnimLoseHealthBarEvent( panel.HealthBar, _event.oldHealth, _event.newHealth ) );
        }
    }

    /// <summary>
    /// Mirrors the health case for mana.
    /// </summary>
    public void ProcessGameEvent( UIUpdatePlayerManaEvent _event )
    {
        panel.ManaBar.CurrentValue = _event.player.Mana;
        panel.ManaBar.MaxValue = _event.player.ManaMax;

        if ( _event.oldMana > _event.newMana )
        {
            EventManager.AddEvent( new AnimLoseManaBarEvent( panel.ManaBar, _event.oldMana, _event.newMana ) );
        }
    }

    /// <summary>
    /// Resets all three previews to the real values, but only when the hovered grid x is above -999
    /// and at most 19; outside that range previews are left alone.
    /// </summary>
    public void ProcessGameEvent( MouseOverGridEvent _event )
    {
        if ( _event.gridPos.x > -999 && _event.gridPos.x <= 19 )
        {
            panel.HealthBar.CurrentValue = panel.player.Health;
            panel.HealthBar.PreviewValue = panel.HealthBar.CurrentValue;

            panel.ManaBar.CurrentValue = panel.player.Mana;
            panel.ManaBar.PreviewValue = panel.ManaBar.CurrentValue;

            panel.ExpBar.CurrentValue = panel.player.Experience;
            panel.ExpBar.PreviewValue = panel.ExpBar.CurrentValue;
        }
    }

    /// <summary>
    /// Both conversion events show the player's current ConversionAmount.
    /// </summary>
    public void ProcessGameEvent( PlayerConvertItemEvent _event )
    {
        panel.ConversionDisplay.SetValue( _event.player.ConversionAmount );
    }

    public void ProcessGameEvent( UIUpdatePlayerConversionEvent _event )
    {
        panel.ConversionDisplay.SetValue( _event.player.ConversionAmount );
    }

    /// <summary>
    /// Same reset as the mouse-over case with no position check; PlayerInventoryPanelHandler posts
    /// this when the convert button is left.
    /// </summary>
    public void ProcessGameEvent( UIRefreshPanelsEvent _event )
    {
        panel.HealthBar.CurrentValue = panel.player.Health;
        panel.HealthBar.PreviewValue = panel.HealthBar.CurrentValue;

        panel.ManaBar.CurrentValue = panel.player.Mana;
        panel.ManaBar.PreviewValue = panel.ManaBar.CurrentValue;

        panel.ExpBar.CurrentValue = panel.player.Experience;
        panel.ExpBar.PreviewValue = panel.ExpBar.CurrentValue;
    }
}
