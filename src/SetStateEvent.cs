/*
 * Event carrying a KingdomState, with storeEvent set to false.
 */
using UnityEngine;

public class SetStateEvent : GameEvent 
{
	public KingdomState newState;
	
	public SetStateEvent(KingdomState _newState)
	{
		newState = _newState;
		
		storeEvent = false;
	}
}
