/*
 * Event carrying the PickupInteraction it was raised for.
 */
using UnityEngine;

public class ItemPickupEvent : GameEvent 
{
    public PickupInteraction pickup;
    public ItemPickupEvent(PickupInteraction _pickup) 
	{
		pickup = _pickup;
    }
}
