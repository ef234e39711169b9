/*
 * Event carrying the AcidBloodPickup item it was raised for.
 */
using UnityEngine;

public class AcidBloodPickupEvent : GameEvent 
{
    public AcidBloodPickup item;
    public AcidBloodPickupEvent(AcidBloodPickup _item) 
	{
		item = _item;
    }
}
