/*
 * Event with no data and storeEvent set to false; ToString appends a fixed message.
 */
using UnityEngine;

public class SellAllEvent : GameEvent 
{
	public SellAllEvent()
	{
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "sell everything!! who needs furniture";
	}
}
