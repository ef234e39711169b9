/*
 * Event carrying the HealthPickup item it was raised for.
 */
using UnityEngine;

public class HealthPickupEvent : GameEvent 
{
    public HealthPickup item;
    public HealthPickupEvent(HealthPickup _item) 
	{
		item = _item;
    }
}
