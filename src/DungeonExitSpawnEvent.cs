/*
 * Spawn event whose grid level and position are kept by SpawnPickupEventBase.
 */
using UnityEngine;

public class DungeonExitSpawnEvent : SpawnPickupEventBase 
{
    public DungeonExitSpawnEvent(GridLevel _parentLevel, GridPos _position) : base(_parentLevel, _position) 
	{
		
    }
}
