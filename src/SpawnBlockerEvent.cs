/*
 * Spawn event whose grid level and position are kept by SpawnPickupEventBase.
 */
using UnityEngine;

public class SpawnBlockerEvent : SpawnPickupEventBase 
{
    public SpawnBlockerEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) 
	{
    }
}
