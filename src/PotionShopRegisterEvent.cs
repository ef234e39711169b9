/*
 * Event carrying the PotionShopInteraction it was raised for.
 */
using UnityEngine;

public class PotionShopRegisterEvent : GameEvent 
{
    public PotionShopInteraction shop;
	
    public PotionShopRegisterEvent(PotionShopInteraction _shop) 
	{				
		shop = _shop;
    }
}
