/*
 * Spawn event that carries an int index besides the base grid level and position.
 */
using UnityEngine;

public class ChestSpawnEvent : SpawnPickupEventBase 
{
	public int index;
	
    public ChestSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _index) : base(_parentLevel, _gridPos) 
	{
		index = _index;
    }
}
