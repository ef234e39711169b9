/*
 * Event carrying the AttackPickup item it was raised for.
 */
using UnityEngine;

public class AttackPickupEvent : GameEvent 
{
    public AttackPickup item;
    public AttackPickupEvent(AttackPickup _item) 
	{
		item = _item;
    }
}
