/*
 * Takes over mana potions from ManaPotionHandler: its hook removes any registered
 * ManaPotionHandler, and each quaff applies a SanguineEffect and restores 60% of ManaMax, rounded
 * down.
 */
using System;
using UnityEngine;

public class BloodmageManaPotionHandler : ManaPotionHandler
{
    public BloodmageManaPotionHandler() : base()
    {

    }

    public override void PreAdditionHook()
    {
        GameEventHandler handler = EventManager.GetHandlerByType( typeof( ManaPotionHandler ) );
        if ( handler != null )
        {
            EventManager.RemoveHandler( handler );
        }
    }

    public override void ProcessGameEvent( QuaffManaPotionEvent _event )
    {
        _event.player.Effects.AddEffectInstance( typeof( SanguineEffect ), new SanguineEffect( _event.player.Effects, 0.02f ) );
        // E.g. ManaMax 25 restores 15.
        int finalPlayerMana = (int)Math.Floor( _event.player.ManaMax * 0.6f );
        _event.player.AddMana( finalPlayerMana );
    }

    public override void ProcessSimulatedGameEvent( QuaffManaPotionEvent _event )
    {
        int finalPlayerMana = (int)Math.Floor( _event.player.ManaMax * 0.6f );
        // Adds onto the event's existing prediction and caps it at ManaMax; the SanguineEffect is
        // not previewed.
        _event.finalPlayerMana += finalPlayerMana;
        if ( _event.finalPlayerMana > _event.player.ManaMax )
        {
            _event.finalPlayerMana = _event.player.ManaMax;
        }
    }
}
