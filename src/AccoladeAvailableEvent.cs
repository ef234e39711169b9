/*
 * Event carrying an accolade, with the inherited storeEvent flag set to false.
 */
using UnityEngine;

public class AccoladeAvailableEvent : GameEvent 
{
	public AccoladeBase accolade;
	
	public AccoladeAvailableEvent(AccoladeBase _accolade)
	{
		accolade = _accolade;
		
		storeEvent = false;
	}	
}
