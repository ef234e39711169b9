/*
 * Event naming a god by its System.Type, with storeEvent set to false.
 */
using UnityEngine;

public class AddGodToKingdomEvent : GameEvent 
{    
	public System.Type god;	
	
	public AddGodToKingdomEvent(System.Type _god)
	{        
        god = _god;
		
		storeEvent = false;
	}
}
