/*
 * Spawn event whose base holds the starting level and position, while destinationGrid and
 * destinationPosition hold the level and position it leads to.
 */
using UnityEngine;

public class DungeonStairsSpawnEvent : SpawnPickupEventBase 
{
	public GridLevel destinationGrid;
	public GridPos destinationPosition;
	
    public DungeonStairsSpawnEvent(GridLevel _startLevel, GridPos _startPos, GridLevel _destLevel, GridPos _destPos) : base(_startLevel, _startPos) 
	{		
		destinationGrid = _destLevel;
		destinationPosition = _destPos;
    }
}
