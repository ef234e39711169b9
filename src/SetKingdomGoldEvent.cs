/*
 * Event carrying a gold amount as an int, with storeEvent set to false.
 */
using UnityEngine;

public class SetKingdomGoldEvent : GameEvent 
{
	public int gold;
	
	public SetKingdomGoldEvent(int _gold)
	{						
		gold = _gold;
		
		storeEvent = false;
	}
}
