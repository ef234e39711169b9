/*
 * Event carrying the ShopInteraction it was raised for.
 */
using UnityEngine;

public class ShopPickupEvent : GameEvent 
{
    public ShopInteraction shop;
    public ShopPickupEvent(ShopInteraction _shop) 
	{
		shop = _shop;
    }
}
