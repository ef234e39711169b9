/*
 * Adjusts the player's piety with a god in response to game events. Converting glyph items and
 * killing enemies earn piety, casting any of thirteen glyph kinds loses it, and boon events trade
 * piety for stat changes and items. The constructor lists every event type it answers, each with a
 * matching ProcessGameEvent overload, and registers a separate TaurogPunishmentHandler for the
 * same god. Most reactions follow one pattern: record a message with the amount on the god through
 * AddPietyMessage, add a PlayerPietyEvent with the same amount to EventManager, and add a codex
 * entry keyed by the same text key. Worship adds piety from the count of processed
 * EnemyXPDeathEvent records.
 */
using UnityEngine;

public class TaurogHandler : BaseGodHandler {
    /// <summary>
    /// Piety change used by every glyph-cast overload. It is negative, so each cast removes 2
    /// piety, and changing it alters all thirteen glyph penalties together.
    /// </summary>
    private int glyphPenalty = -2;
    public TaurogHandler( GodBase _god ) : base( _god ) {
        // Each of the 22 types added here has a matching ProcessGameEvent overload below, so
        // adding a type needs a new overload with it.
        typeList.Add( typeof( PlayerConvertItemEvent ) );
        typeList.Add( typeof( EnemyDeathEvent ) );
        typeList.Add( typeof( HealGlyphCastEvent ) );
        typeList.Add( typeof( FirstStrikeGlyphCastEvent ) );
        typeList.Add( typeof( MightGlyphCastEvent ) );
        typeList.Add( typeof( DeathProtectionGlyphCastEvent ) );
        typeList.Add( typeof( FireballGlyphCastEvent ) );
        typeList.Add( typeof( PoisonGlyphCastEvent ) );
        typeList.Add( typeof( PetrifyGlyphCastEvent ) );
        typeList.Add( typeof( WallBlastGlyphCastEvent ) );
        typeList.Add( typeof( KnockBackGlyphCastEvent ) );
        typeList.Add( typeof( RevealGlyphCastEvent ) );
        typeList.Add( typeof( SummonGlyphCastEvent ) );
        typeList.Add( typeof( SwapGlyphCastEvent ) );
        typeList.Add( typeof( BloodPowerGlyphCastEvent ) );
        typeList.Add( typeof( BoonTaurogBladeEvent ) );
        typeList.Add( typeof( BoonTaurogShieldEvent ) );
        typeList.Add( typeof( BoonTaurogHelmetEvent ) );
        typeList.Add( typeof( BoonTaurogBootsEvent ) );
        typeList.Add( typeof( BoonTaurogArmourEvent ) );
        typeList.Add( typeof( BoonFuryEvent ) );
        typeList.Add( typeof( OnWorshipEvent ) );

        // The punishment handler is registered as its own handler each time this constructor runs,
        // holding the same god. Both handlers list PlayerConvertItemEvent, so conversion rewards
        // and conversion punishments are decided separately.
        EventManager.AddHandler( new TaurogPunishmentHandler( _god ) );
    }

    /// <summary>
    /// Only glyph items count: converting one gives 10 piety, and any other item changes nothing
    /// here.
    /// </summary>
    public virtual void ProcessGameEvent( PlayerConvertItemEvent _event ) {
        if ( _event.item is GlyphItem ) {
            god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_Taurog_03" ), 10 );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 10 ) );
            EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_03" ) );
        }
    }

    public virtual void ProcessGameEvent( EnemyDeathEvent _event ) {
        // Enemies with NoExperienceEffect give nothing. Otherwise an enemy carrying
        // MagicDamageEffect gives 8 piety and any other enemy gives 4, each with its own text key.
        if ( !_event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) ) {
            if ( _event.enemy.Effects.CheckEffect( typeof( MagicDamageEffect ) ) ) {
                god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_Taurog_02" ), 8 );
                EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 8 ) );
                EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_02" ) );
            } else {
                god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_Taurog_01" ), 4 );
                EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 4 ) );
                EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_01" ) );
            }
        }
    }

    /// <summary>
    /// All thirteen glyph-cast overloads have this same body. glyphPenalty (-2) goes to both the
    /// message and the PlayerPietyEvent, so the log and the applied change stay equal, and all of
    /// them share the text key GodAngry_Taurog_01.
    /// </summary>
    public virtual void ProcessGameEvent( HealGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( FirstStrikeGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( MightGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( DeathProtectionGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( FireballGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( PoisonGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( PetrifyGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( WallBlastGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( KnockBackGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( RevealGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( SummonGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( SwapGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    public virtual void ProcessGameEvent( BloodPowerGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_Taurog_01" ), glyphPenalty );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, glyphPenalty ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
    }

    /// <summary>
    /// These steps are shared by the four other armour boons. They mark the boon used and lower
    /// ManaMax by 1, but not below 1. They pull Mana down to the new maximum and add 5 to
    /// BonusDamagePercentage. They spawn the item on the player's cell, add a MoveEvent to that
    /// same cell, then charge pietyCost. Example: ManaMax 3 and Mana 3 become 2 and 2, while
    /// ManaMax 1 stays 1. No precondition is checked, so the boon always applies.
    /// </summary>
    public virtual void ProcessGameEvent( BoonTaurogBladeEvent _event ) {
        _event.god.SetBoonUsed( _event );
        PlayerObject player = GameManager.player;
        player.ManaMax -= 1;
        // The clamp keeps ManaMax at least 1. The Mana check must come after it so that Mana is
        // compared with the clamped value.
        if ( player.ManaMax < 1 )
            player.ManaMax = 1;
        if ( player.Mana > player.ManaMax )
            player.Mana = player.ManaMax;

        player.BonusDamagePercentage += 5;

        // The item is spawned on the grid at the player's position rather than placed in the
        // inventory directly.
        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogBladeItem() ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
        // pietyCost is negated, so a cost of 20 is logged and applied as -20. The true flag sets
        // this PlayerPietyEvent apart from the ordinary gains and losses above.
        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Same steps as the blade boon, spawning TaurogShieldItem.
    /// </summary>
    public virtual void ProcessGameEvent( BoonTaurogShieldEvent _event ) {
        _event.god.SetBoonUsed( _event );
        PlayerObject player = GameManager.player;
        player.ManaMax -= 1;
        if ( player.ManaMax < 1 )
            player.ManaMax = 1;
        if ( player.Mana > player.ManaMax )
            player.Mana = player.ManaMax;

        player.BonusDamagePercentage += 5;

        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogShieldItem() ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Same steps as the blade boon, spawning TaurogHelmetItem.
    /// </summary>
    public virtual void ProcessGameEvent( BoonTaurogHelmetEvent _event ) {
        _event.god.SetBoonUsed( _event );
        PlayerObject player = GameManager.player;
        player.ManaMax -= 1;
        if ( player.ManaMax < 1 )
            player.ManaMax = 1;
        if ( player.Mana > player.ManaMax )
            player.Mana = player.ManaMax;

        player.BonusDamagePercentage += 5;

        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogHelmetItem() ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Same steps as the blade boon, spawning TaurogBootsItem.
    /// </summary>
    public virtual void ProcessGameEvent( BoonTaurogBootsEvent _event ) {
        _event.god.SetBoonUsed( _event );
        PlayerObject player = GameManager.player;
        player.ManaMax -= 1;
        if ( player.ManaMax < 1 )
            player.ManaMax = 1;
        if ( player.Mana > player.ManaMax )
            player.Mana = player.ManaMax;

        player.BonusDamagePercentage += 5;

        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogBootsItem() ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Same steps as the blade boon, spawning TaurogArmourItem.
    /// </summary>
    public virtual void ProcessGameEvent( BoonTaurogArmourEvent _event ) {
        _event.god.SetBoonUsed( _event );
        PlayerObject player = GameManager.player;
        player.ManaMax -= 1;
        if ( player.ManaMax < 1 )
            player.ManaMax = 1;
        if ( player.Mana > player.ManaMax )
            player.Mana = player.ManaMax;

        player.BonusDamagePercentage += 5;

        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogArmourItem() ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// The boon takes effect only when no PlayerDeathProtectionHandler is registered and the
    /// inventory holds the blade, armour, shield and helmet; boots are not required. If any check
    /// fails, nothing happens: the boon is not marked used and no piety is taken. On success a new
    /// PlayerDeathProtectionHandler is registered, and the null check keeps it to one at a time.
    /// Unlike the other boons, no piety message is recorded.
    /// </summary>
    public virtual void ProcessGameEvent( BoonFuryEvent _event ) {
        PlayerObject player = GameManager.player;
        GameEventHandler handler = EventManager.GetHandlerByType( typeof( PlayerDeathProtectionHandler ) );
        if ( handler == null && player.Inventory.HasItemType( typeof( TaurogBladeItem ) ) && player.Inventory.HasItemType( typeof( TaurogArmourItem ) ) && player.Inventory.HasItemType( typeof( TaurogShieldItem ) ) && player.Inventory.HasItemType( typeof( TaurogHelmetItem ) ) ) {
            _event.god.SetBoonUsed( _event );
            EventManager.AddHandler( new PlayerDeathProtectionHandler() );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
        }
    }

    public virtual void ProcessGameEvent( OnWorshipEvent _event ) {
        // Adds 2 piety for each processed EnemyXPDeathEvent that EventManager returns; the loop
        // variable is unused and only the count matters. Example: 3 such events give 6. With none,
        // myXPMax stays 0 and no message or event is added. No codex entry is added here.
        int myXPMax = 0;
        foreach ( EnemyXPDeathEvent xpEvent in EventManager.GetProcessessedEventsByType( typeof( EnemyXPDeathEvent ) ) ) {
            myXPMax += 2;
        }
        if ( myXPMax > 0 ) {
            god.AddPietyMessage( TextManager.getTextManager().GetText( "GodOnWorship_Taurog" ), myXPMax );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, myXPMax ) );
        }
    }
}
