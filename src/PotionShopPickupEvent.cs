/*
 * Event carrying the PotionShopInteraction it was raised for.
 */
using UnityEngine;

public class PotionShopPickupEvent : GameEvent 
{
    public PotionShopInteraction shop;
    public PotionShopPickupEvent(PotionShopInteraction _shop) 
	{
		shop = _shop;
    }
}
