/*
 * Event carrying a DungeonBuildingBase with selected and shiftLeft flags, with storeEvent set to
 * false.
 */
using UnityEngine;

public class ShowDungeonInfoEvent : GameEvent 
{
	public DungeonBuildingBase dungeonBuilding;
	public bool selected;
	
	public bool shiftLeft;
	
	public ShowDungeonInfoEvent(DungeonBuildingBase _dungeonBuilding, bool _selected, bool _shiftLeft)
	{
		dungeonBuilding = _dungeonBuilding;
		selected = _selected;
		shiftLeft = _shiftLeft;
		
		storeEvent = false;
	}
}
