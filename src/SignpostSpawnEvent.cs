/*
 * Spawn event that carries a message string besides grid level and position.
 */
using UnityEngine;

public class SignpostSpawnEvent : SpawnPickupEventBase 
{
	public string message;
    public SignpostSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, string _message) : base(_parentLevel, _gridPos) 
	{	
		message = _message;	
    }
}
