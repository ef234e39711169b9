/// <summary>
/// Handles mana pickups and spawns. Picking one up raises the player's maximum mana by one, queues
/// an effect and a sound, and removes the pickup from the grid. A spawn places a new ManaPickup in
/// the level.
/// </summary>
public class ManaPickupHandler : GameEventHandler
{
	public ManaPickupHandler() : base(3)
	{
		typeList.Add(typeof(ManaSpawnEvent));
		typeList.Add(typeof(ManaPickupEvent));		
	}
	
	
	//Event Handlers
	public virtual void ProcessGameEvent(ManaPickupEvent _event)
	{
		GameManager.player.ManaMax++;
		EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.item.gridX, _event.item.gridY), .01f));
        EventManager.AddEvent(new AudioPickupEvent(0));

        _event.item.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
	}

	public virtual void ProcessGameEvent(ManaSpawnEvent _event)
	{
		//Create the object
		ManaPickup mana = new ManaPickup();
		
		//Calculate a position for the object
		if(_event.gridX == -1)
		{
			// gridX of -1 means a random clear cell.
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		GridPos newPos = new GridPos(_event.gridX, _event.gridY);
		// A cell that does not allow items is replaced by the one FindRandomSuitableItemPos picks
		// from it.
		if(!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
       		newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		
		// Written back so the event holds the final cell.
		_event.gridX = newPos.x;
		_event.gridY = newPos.y;
		
		mana.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
