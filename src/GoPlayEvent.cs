/*
 * Event with no data and storeEvent set to false; ToString appends a fixed message.
 */
using UnityEngine;

public class GoPlayEvent : GameEvent 
{
	public GoPlayEvent()
	{
		
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "You chose to GO PLAY";
	}
}
