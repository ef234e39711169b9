/*
 * Event carrying the BloodPickup item it was raised for.
 */
using UnityEngine;

public class BloodPickupEvent : GameEvent 
{
    public BloodPickup item;
    public BloodPickupEvent(BloodPickup _item) 
	{
		item = _item;
    }
}
