/*
 * Punishes converting Taurog equipment: unless the player has PaladinHolyWorkEffect, converting
 * any of the five Taurog items angers the god. A god whose exact runtime type is GodTaurog gets
 * punishPercent set to 10 and a GodAngerEvent. Any other god, including a subclass of GodTaurog,
 * gets InvokePunishment.
 */
using UnityEngine;

public class TaurogPunishmentHandler : GameEventHandler {
    private GodBase god;
    public TaurogPunishmentHandler( GodBase _god ) {
        god = _god;

        typeList.Add( typeof( PlayerConvertItemEvent ) );
    }

    public virtual void ProcessGameEvent( PlayerConvertItemEvent _event ) {
        if ( !_event.player.Effects.CheckEffect( typeof( PaladinHolyWorkEffect ) ) ) {
            if ( _event.item is TaurogBladeItem || _event.item is TaurogArmourItem || _event.item is TaurogShieldItem || _event.item is TaurogHelmetItem || _event.item is TaurogBootsItem ) {
                if ( god.GetType() == typeof( GodTaurog ) ) {
                    ( ( GodTaurog )god ).punishPercent = 10;
                    EventManager.AddEvent( new GodAngerEvent( _event.player, god ) );
                } else {
                    god.InvokePunishment();
                }
            }
        }
    }
}
