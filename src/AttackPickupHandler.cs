/// <summary>
/// Creates attack pickups on a level and applies them when collected. A spawn event with gridX of
/// -1 gets a random clear cell. If that cell disallows items, FindRandomSuitableItemPos supplies
/// another, and the chosen cell is written back into the event before placing. Collecting one adds
/// 10 to the player's bonus damage percentage and queues an animation and a sound, then the item is
/// killed and removed from the current grid.
/// </summary>
public class AttackPickupHandler : GameEventHandler {
	public AttackPickupHandler() :base((int)GameEventPriority.Level3_Pickup){
		typeList.Add(typeof(AttackSpawnEvent));
		typeList.Add(typeof(AttackPickupEvent));
	}
	
	public virtual  void ProcessGameEvent(AttackPickupEvent _event)
	{
		GameManager.player.BonusDamagePercentage += 10;
		EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
		EventManager.AddEvent(new AudioPickupEvent(0.0f));
        _event.item.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
	}
	public virtual  void ProcessGameEvent(AttackSpawnEvent _event)
	{
		AttackPickup pickup = new AttackPickup();

		if (_event.gridX == -1) {
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}

		GridPos adjustedPos = new GridPos (_event.gridX, _event.gridY);
		if (!_event.parentLevel.AllowsItems (_event.gridX, _event.gridY))
			adjustedPos = _event.parentLevel.FindRandomSuitableItemPos (new GridPos(_event.gridX, _event.gridY));
		_event.gridX = adjustedPos.x;
		_event.gridY = adjustedPos.y;


		pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
