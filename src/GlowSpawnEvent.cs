/*
 * Spawn event with an aboveFog flag that is false when the argument is omitted.
 */
using UnityEngine;

public class GlowSpawnEvent : SpawnPickupEventBase 
{
	public bool aboveFog;
    public GlowSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, bool _aboveFog = false) : base(_parentLevel, _gridPos) 
	{
		aboveFog = _aboveFog;
    }
}
