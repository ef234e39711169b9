/*
 * Adjusts piety for a god that must be a GodTikkiTooki, since every overload that uses
 * enemyDealtDamage or enemyPoisoned casts god to that type. Those two collections on the god carry
 * state between events. An enemy is added on its first damaging melee hit or first poisoning, and
 * removed when it dies or is quietly removed. Killing lower-level enemies, dodging and casting
 * summon or swap glyphs earn piety, while repeated melee hits and removal of death protection cost
 * it. Boon overloads trade potions, gold or effects for piety, and worship spawns a free
 * first-strike glyph.
 */
using UnityEngine;
using System.Collections.Generic;

public class TikkiTookiHandler : BaseGodHandler {
    public TikkiTookiHandler( GodBase _god ) : base( _god ) {
        typeList.Add( typeof( EnemyQuietRemoveEvent ) );
        typeList.Add( typeof( EnemyDeathEvent ) );
        typeList.Add( typeof( PlayerDodgeEvent ) );
        typeList.Add( typeof( SummonGlyphCastEvent ) );
        typeList.Add( typeof( SwapGlyphCastEvent ) );
        typeList.Add( typeof( EnemyPoisonedEvent ) );
        typeList.Add( typeof( EnemyDealMeleeDamageEvent ) );
        typeList.Add( typeof( DeathProtectionRemoveEvent ) );

        typeList.Add( typeof( BoonTributeEvent ) );
        typeList.Add( typeof( BoonQuickSilverEvent ) );
        typeList.Add( typeof( BoonReflexEvent ) );
        typeList.Add( typeof( BoonDodgingEvent ) );
        typeList.Add( typeof( BoonPoisonEvent ) );
        typeList.Add( typeof( BoonLearningEvent ) );

        typeList.Add( typeof( OnWorshipEvent ) );
    }

    /// <summary>
    /// Drops the enemy from both tracking collections so a removed enemy leaves no stale entry.
    /// Each removal runs only if the enemy is tracked.
    /// </summary>
    public virtual void ProcessGameEvent( EnemyQuietRemoveEvent _event ) {
        if ( ( ( GodTikkiTooki )god ).enemyDealtDamage.Contains( _event.enemy ) ) {
            ( ( GodTikkiTooki )god ).enemyDealtDamage.Remove( _event.enemy );
        }
        if ( ( ( GodTikkiTooki )god ).enemyPoisoned.Contains( _event.enemy ) ) {
            ( ( GodTikkiTooki )god ).enemyPoisoned.Remove( _event.enemy );
        }
    }

    public virtual void ProcessGameEvent( EnemyDeathEvent _event ) {
        // Gives +5 piety only for an enemy whose level is strictly below the player's and that
        // gives experience. Example: a player at level 4 earns it for a level-3 enemy but not for
        // a level-4 one. The tracking cleanup below runs for every death regardless.
        if ( _event.enemy.Level < _event.player.Level && !_event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) ) {
            god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_TikkiTooki_01" ), 5 );
            EventManager.AddEvent( new PlayerPietyEvent( _event.player, 5 ) );
            EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_TikkiTooki_01" ) );
        }
        if ( ( ( GodTikkiTooki )god ).enemyDealtDamage.Contains( _event.enemy ) ) {
            ( ( GodTikkiTooki )god ).enemyDealtDamage.Remove( _event.enemy );
        }
        if ( ( ( GodTikkiTooki )god ).enemyPoisoned.Contains( _event.enemy ) ) {
            ( ( GodTikkiTooki )god ).enemyPoisoned.Remove( _event.enemy );
        }
    }

    /// <summary>
    /// Every dodge gives 3 piety, with no condition.
    /// </summary>
    public virtual void ProcessGameEvent( PlayerDodgeEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_TikkiTooki_02" ), 3 );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 3 ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_TikkiTooki_02" ) );
    }

    /// <summary>
    /// Summon and swap casts share the text key GodHappy_TikkiTooki_03 and give 1 piety each.
    /// </summary>
    public virtual void ProcessGameEvent( SummonGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_TikkiTooki_03" ), 1 );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 1 ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_TikkiTooki_03" ) );
    }

    public virtual void ProcessGameEvent( SwapGlyphCastEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_TikkiTooki_03" ), 1 );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 1 ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_TikkiTooki_03" ) );
    }

    public virtual void ProcessGameEvent( EnemyPoisonedEvent _event ) {
        // Only the first poisoning of each enemy pays 1 piety. The enemy is then recorded in
        // enemyPoisoned, so later poisonings of it give nothing until it dies or is removed.
        if ( !( ( GodTikkiTooki )god ).enemyPoisoned.Contains( _event.enemy ) ) {
            god.AddPietyMessage( TextManager.getTextManager().GetText( "GodHappy_TikkiTooki_04" ), 1 );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 1 ) );
            ( ( GodTikkiTooki )god ).enemyPoisoned.Add( _event.enemy );
            EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_TikkiTooki_04" ) );
        }
    }

    public virtual void ProcessGameEvent( EnemyDealMeleeDamageEvent _event ) {
        // Only hits that deal damage count. The first damaging hit from an enemy is recorded
        // without penalty, and a second from the same enemy costs 3 piety. While a
        // TikkiProtectionHandler is registered, every damaging hit costs 3 and the enemy is not
        // recorded.
        if ( _event.dealsDamage ) {
            if ( ( ( GodTikkiTooki )god ).enemyDealtDamage.Contains( _event.enemy ) || EventManager.GetHandlerByType( typeof( TikkiProtectionHandler ) ) != null ) {
                god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_TikkiTooki_02" ), -3 );
                EventManager.AddEvent( new PlayerPietyEvent( _event.player, -3 ) );
                EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_TikkiTooki_02" ) );
            } else {
                ( ( GodTikkiTooki )god ).enemyDealtDamage.Add( _event.enemy );
            }
        }
    }

    /// <summary>
    /// Every removal of death protection costs 10 piety.
    /// </summary>
    public virtual void ProcessGameEvent( DeathProtectionRemoveEvent _event ) {
        god.AddPietyMessage( TextManager.getTextManager().GetText( "GodAngry_TikkiTooki_01" ), -10 );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -10 ) );
        EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_TikkiTooki_01" ) );
    }

    public virtual void ProcessGameEvent( BoonTributeEvent _event ) {
        // Requires at least 15 gold; otherwise the boon is neither marked used nor applied. It
        // spends 15 gold and gives +10 piety, a fixed gain rather than the negated pietyCost the
        // other boons use.
        if ( GameManager.player.Gold >= 15 ) {
            _event.god.SetBoonUsed( _event );
            EventManager.AddEvent( new SpendGoldEvent( GameManager.player, 15 ) );
            god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), 10 );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 10, true ) );
        }
    }

    public virtual void ProcessGameEvent( BoonQuickSilverEvent _event ) {
        // Needs a mana potion; without one nothing happens, not even marking the boon used. A
        // potion with more than 1 charge loses one charge, otherwise the item is removed: 3
        // charges become 2, and 1 charge removes it. A DodgePotionItem is then spawned on the
        // player's cell, followed by a MoveEvent to that cell.
        if ( GameManager.player.Inventory.HasItemType( typeof( ManaPotionItem ) ) ) {
            _event.god.SetBoonUsed( _event );
            InventoryItem potionItem = GameManager.player.Inventory.GetItemByType( typeof( ManaPotionItem ) );
            if ( potionItem.Charges > 1 ) {
                potionItem.Charges--;
            } else {
                EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, GameManager.player.Inventory.GetItemByType( typeof( ManaPotionItem ) ) ) );
            }
            EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( GameManager.player.GridPosX, GameManager.player.GridPosY ), new DodgePotionItem() ) );

            EventManager.AddEvent( new MoveEvent( GameManager.player.GridPosX, GameManager.player.GridPosY ) );
            god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
        }
    }

    /// <summary>
    /// Same exchange as QuickSilver, but it consumes a health potion charge and spawns two potions
    /// on the player's cell, ReflexPotionItem then DodgePotionItem.
    /// </summary>
    public virtual void ProcessGameEvent( BoonReflexEvent _event ) {
        if ( GameManager.player.Inventory.HasItemType( typeof( HealthPotionItem ) ) ) {
            _event.god.SetBoonUsed( _event );
            InventoryItem potionItem = GameManager.player.Inventory.GetItemByType( typeof( HealthPotionItem ) );
            if ( potionItem.Charges > 1 ) {
                potionItem.Charges--;
            } else {
                EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, GameManager.player.Inventory.GetItemByType( typeof( HealthPotionItem ) ) ) );
            }
            EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( GameManager.player.GridPosX, GameManager.player.GridPosY ), new ReflexPotionItem() ) );
            EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( GameManager.player.GridPosX, GameManager.player.GridPosY ), new DodgePotionItem() ) );

            EventManager.AddEvent( new MoveEvent( GameManager.player.GridPosX, GameManager.player.GridPosY ) );
            god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
            EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
        }
    }

    /// <summary>
    /// No precondition: adds a DodgeEffect instance built with 10 and grants 10 gold alongside the
    /// piety cost.
    /// </summary>
    public virtual void ProcessGameEvent( BoonDodgingEvent _event ) {
        _event.god.SetBoonUsed( _event );
        GameManager.player.Effects.AddEffectInstance( typeof( DodgeEffect ), new DodgeEffect( GameManager.player.Effects, 10 ) );
        EventManager.AddEvent( new EarnGoldEvent( GameManager.player, 10 ) );

        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Unconditional; adds PoisonStrikeEffect to the player and charges pietyCost.
    /// </summary>
    public virtual void ProcessGameEvent( BoonPoisonEvent _event ) {
        _event.god.SetBoonUsed( _event );
        GameManager.player.Effects.AddEffect( typeof( PoisonStrikeEffect ) );

        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Unconditional; adds LearningEffect and 10 gold, then charges pietyCost.
    /// </summary>
    public virtual void ProcessGameEvent( BoonLearningEvent _event ) {
        _event.god.SetBoonUsed( _event );
        GameManager.player.Effects.AddEffect( typeof( LearningEffect ) );
        EventManager.AddEvent( new EarnGoldEvent( GameManager.player, 10 ) );

        god.AddPietyMessage( TextManager.getTextManager().GetText( "God_PietyLog_Boon" ), -_event.pietyCost );
        EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, -_event.pietyCost, true ) );
    }

    /// <summary>
    /// Each worship spawns a FirstStrikeGlyph on the player's cell with ConversionValue and Value
    /// set to 0, then adds a MoveEvent to that cell. Piety does not change here.
    /// </summary>
    public virtual void ProcessGameEvent( OnWorshipEvent _event ) {
        PlayerObject player = GameManager.player;
        FirstStrikeGlyph glyph = new FirstStrikeGlyph();
        glyph.ConversionValue = 0;
        glyph.Value = 0;
        EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), glyph ) );
        EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
    }
}
