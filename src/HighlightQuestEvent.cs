/*
 * Event carrying a DungeonBuildingBase, with storeEvent set to false.
 */
using UnityEngine;

public class HighlightQuestEvent : GameEvent 
{
	public DungeonBuildingBase dungeonBuilding;
	
	public HighlightQuestEvent(DungeonBuildingBase _dungeonBuilding)
	{
		dungeonBuilding = _dungeonBuilding;
		
		storeEvent = false;
	}
}
