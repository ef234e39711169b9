/*
 * Event carrying the GoldPickup item it was raised for.
 */
using UnityEngine;

public class GoldPickupEvent : GameEvent 
{
    public GoldPickup item;
    public GoldPickupEvent(GoldPickup _item) 
	{
		item = _item;
    }
}
