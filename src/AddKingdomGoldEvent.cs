/*
 * Event carrying a gold amount as an int, with storeEvent set to false.
 */
using UnityEngine;

public class AddKingdomGoldEvent : GameEvent 
{
	public int gold;
	
	public AddKingdomGoldEvent(int _gold)
	{						
		gold = _gold;
		
		storeEvent = false;
	}
}
