/*
 * Event carrying the AltarAuraPickup item it was raised for.
 */
using UnityEngine;

public class AltarAuraPickupEvent : GameEvent
{
    public AltarAuraPickup item;
    public AltarAuraPickupEvent(AltarAuraPickup _item) 
	{
		item = _item;
    }
}
