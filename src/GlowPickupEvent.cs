/*
 * Event carrying the PickupBase it was raised for.
 */
using UnityEngine;

public class GlowPickupEvent : GameEvent 
{
    public PickupBase item;
    public GlowPickupEvent(PickupBase _item) 
	{
		item = _item;
    }
}
