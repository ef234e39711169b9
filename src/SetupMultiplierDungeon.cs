/*
 * Event with no data, and with storeEvent set to false.
 */
using UnityEngine;

public class SetupMultiplierDungeon : GameEvent 
{
	public SetupMultiplierDungeon()
	{
		storeEvent = false;
	}
}
