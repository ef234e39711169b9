/*
 * Event carrying an int value, with storeEvent set to false.
 */
using UnityEngine;

public class SetEntireEconomyEvent : GameEvent 
{
	public int value;
	
	public SetEntireEconomyEvent(int _value)
	{						
		value = _value;
		
		storeEvent = false;
	}
}
