/*
 * Event carrying a disabled flag, with storeEvent set to false.
 */
using UnityEngine;

public class SetDungeonInfoTimerEvent : GameEvent 
{
	public bool disabled;
	
	public SetDungeonInfoTimerEvent(bool _disabled)
	{			
		disabled = _disabled;
		
		storeEvent = false;
	}	
}
