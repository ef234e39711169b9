/*
 * Spawn event that carries a GodBase besides the base grid level and position.
 */
using UnityEngine;

public class AltarSpawnEvent : SpawnPickupEventBase
{   
	public GodBase god;
	
    public AltarSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GodBase _god) : base(_parentLevel, _gridPos) 
	{						
		god = _god;
    }
}
