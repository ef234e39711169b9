/*
 * Event carrying a chosen race as a System.Type plus a name string, with storeEvent set to false;
 * ToString uses the type's Name, not raceName.
 */
using UnityEngine;

public class RaceChoiceEvent : GameEvent 
{
	public System.Type raceChoice;
	public string raceName;
	
	public RaceChoiceEvent(System.Type _raceChoice, string _raceName)
	{					
		raceChoice = _raceChoice;
		raceName = _raceName;
		
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "You chose " + raceChoice.Name;
	}
}
