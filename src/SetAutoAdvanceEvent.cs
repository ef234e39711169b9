/*
 * Event carrying an auto flag and a save flag, with storeEvent set to false.
 */
using UnityEngine;

public class SetAutoAdvanceEvent : GameEvent 
{
	public bool auto;
	public bool save;
	
	public SetAutoAdvanceEvent(bool _auto, bool _saveChoice)
	{
		auto = _auto;
		save = _saveChoice;
		
		storeEvent = false;
	}
}
