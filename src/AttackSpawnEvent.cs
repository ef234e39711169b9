/*
 * Spawn event whose grid level and position are kept by SpawnPickupEventBase.
 */
using UnityEngine;

public class AttackSpawnEvent : SpawnPickupEventBase 
{
    public AttackSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) 
	{
		
    }
}
