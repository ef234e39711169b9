/*
 * Spawn event whose grid level and position are kept by SpawnPickupEventBase.
 */
using UnityEngine;

public class DungeonBossExitSpawnEvent : SpawnPickupEventBase 
{
    public DungeonBossExitSpawnEvent(GridLevel _parentLevel, GridPos _position) : base(_parentLevel, _position) 
	{
		
    }
}
