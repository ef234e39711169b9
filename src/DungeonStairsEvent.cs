/*
 * Event carrying the DungeonStairsInteraction it was raised for.
 */
using UnityEngine;

public class DungeonStairsEvent : GameEvent 
{
    public DungeonStairsInteraction stairs;
    public DungeonStairsEvent(DungeonStairsInteraction _stairs) 
	{
		stairs = _stairs;
    }
}
