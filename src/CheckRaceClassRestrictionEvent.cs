/*
 * Event with no data and storeEvent set to false; ToString appends its text with no leading space.
 */
using UnityEngine;

public class CheckRaceClassRestrictionEvent : GameEvent 
{
	public CheckRaceClassRestrictionEvent()
	{					
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "Checking whether this race or class is restricted";
	}
}
