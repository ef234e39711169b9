/*
 * Places glow pickups above or below the fog, as the spawn event asks, at a random clear cell when
 * gridX is -1. Collecting one only removes it from the current grid and kills it.
 */
using UnityEngine;

public class GlowPickupHandler : GameEventHandler {
	public GlowPickupHandler() :base((int)GameEventPriority.Level2_Pickup){
		typeList.Add(typeof(GlowSpawnEvent));
		typeList.Add(typeof(GlowPickupEvent));
	}
	
	public virtual  void ProcessGameEvent(GlowPickupEvent _event)
	{
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		_event.item.Kill();
	}
	public virtual  void ProcessGameEvent(GlowSpawnEvent _event)
	{
		PickupBase pickup ;
		if (_event.aboveFog)
			pickup = new GlowOverFogPickup();
		else
			pickup = new GlowUnderFogPickup();
		
		if (_event.gridX == -1) {
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
