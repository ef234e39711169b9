/*
 * Event carrying the ManaPickup item it was raised for.
 */
using UnityEngine;

public class ManaPickupEvent : GameEvent 
{
    public ManaPickup item;
    public ManaPickupEvent(ManaPickup _item) 
	{
		item = _item;
    }
}
