/*
 * Event with no data; its constructor leaves storeEvent untouched.
 */
using UnityEngine;

public class RemoveWhurrSwordEvent : GameEvent 
{    
	public RemoveWhurrSwordEvent()
	{
		
	}	
}
