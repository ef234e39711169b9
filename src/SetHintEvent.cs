/*
 * Event carrying an int hint; newHintString starts empty and storeEvent is set to false.
 */
using UnityEngine;

public class SetHintEvent : GameEvent 
{
	public int newHint;
	public string newHintString;
	
	public SetHintEvent(int _newHint)
	{
		newHint = _newHint;
		newHintString = string.Empty;
		
		storeEvent = false;
	}
}
