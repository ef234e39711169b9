/*
 * Event carrying a chosen class as a System.Type plus a name string, with storeEvent set to false;
 * ToString uses the type's Name, not className.
 */
using UnityEngine;

public class ClassChoiceEvent : GameEvent 
{
	public System.Type classChoice;
	public string className;
	
	public ClassChoiceEvent(System.Type _classChoice, string _className)
	{					
		classChoice = _classChoice;
		className = _className;
		
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "You chose " + classChoice.Name;
	}
}
