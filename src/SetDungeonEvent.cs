/*
 * Event carrying a DungeonBuilderBase, a name string and an isPuzzle flag, with storeEvent set to
 * false.
 */
using UnityEngine;

public class SetDungeonEvent : GameEvent 
{
	public DungeonBuilderBase dungeon;
	public string dungeonName;
	public bool isPuzzle;
	
	public SetDungeonEvent(DungeonBuilderBase _dungeon, string _dungeonName, bool _isPuzzle)
	{
		dungeon = _dungeon;
		dungeonName = _dungeonName;
		isPuzzle = _isPuzzle;
		
		storeEvent = false;
	}
}
