/*
 * Event carrying the ChestInteraction it was raised for.
 */
using UnityEngine;

public class ChestOpenEvent : GameEvent 
{
    public ChestInteraction item;
    public ChestOpenEvent(ChestInteraction _item) 
	{
		item = _item;
    }
}
