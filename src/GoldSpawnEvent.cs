/*
 * Spawn event that carries an int gold amount besides grid level and position.
 */
using UnityEngine;

public class GoldSpawnEvent : SpawnPickupEventBase 
{
    public int amount;
    public GoldSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _amount) : base(_parentLevel, _gridPos) 
	{
		amount = _amount;
    }
}
