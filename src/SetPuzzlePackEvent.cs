/*
 * Event carrying a list of PuzzleBase objects as passed in, with storeEvent set to false.
 */
using System.Collections.Generic;
using UnityEngine;

public class SetPuzzlePackEvent : GameEvent 
{	
	public List<PuzzleBase> puzzleList;
	
	public SetPuzzlePackEvent(List<PuzzleBase> _puzzleList)
	{		
		puzzleList = _puzzleList;		
		
		storeEvent = false;
	}	
}
