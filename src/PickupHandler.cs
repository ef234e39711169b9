/// <summary>
/// Turns a generic pickup into per-item events and handles item pickups and spawns. A PickupEvent
/// creates one event of pickupEventType for each of its items through reflection. An
/// ItemPickupEvent moves the item into the inventory, removes the pickup, and sends a fresh
/// MoveEvent for that cell. Spawn events place item interactions or spawn blockers in the level.
/// </summary>
public class PickupHandler : GameEventHandler
{

	public PickupHandler() : base(6)
	{
		typeList.Add(typeof(PickupEvent));
		typeList.Add(typeof(ItemPickupEvent));
		typeList.Add(typeof(ItemSpawnEvent));
		typeList.Add(typeof(SpawnBlockerEvent));
	}
	
	//Event Handlers
	
	public virtual void ProcessGameEvent(PickupEvent _event)
	{
		foreach(PickupBase p in _event.items)
		{
			// Pickups without a pickup event type are skipped.
			if(p.pickupEventType != null)
			{
				System.Reflection.ConstructorInfo[] constructors = p.pickupEventType.GetConstructors();
				// Invokes the first public constructor with the pickup as its only argument, so
				// every pickup event type needs its first constructor to take just the pickup.
				GameEvent e = (GameEvent) constructors[0].Invoke(new object[] {p});
		
                EventManager.AddEvent(e);
			}
		}
	}
	
	public virtual void ProcessGameEvent(ItemPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		InventoryItem newItem = _event.pickup.item;
		
		EventManager.AddEvent(new InventoryAddItemEvent(myPlayer, newItem));
		
		_event.pickup.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.pickup.gridX, _event.pickup.gridY, _event.pickup);
		
		// Moving onto the same cell again reruns the MoveEvent logic there, such as picking up
		// whatever is left and revealing nearby cells.
		EventManager.AddEvent(new MoveEvent(_event.pickup.gridX, _event.pickup.gridY));
		EventManager.AddEvent(new RefreshMouseOverGridEvent());
	}

	public virtual void ProcessGameEvent(ItemSpawnEvent _event)
	{		
		PickupInteraction interaction = new PickupInteraction(_event.item);
		
		if(_event.gridX == -1)
		{
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		GridPos newPos = new GridPos(_event.gridX, _event.gridY);
		// Items of a subclass of MonsterHeadItem skip the AllowsItems check and keep the requested
		// cell, while MonsterHeadItem itself does not.
		if(!_event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)) && !_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
       		newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		
		_event.gridX = newPos.x;
		_event.gridY = newPos.y;
		
		interaction.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		// Set after placement from the wrapped item's name.
		interaction.itemName = interaction.item.Name;
	}
	
	public virtual void ProcessGameEvent(SpawnBlockerEvent _event)
	{
		//Create the Spawn Blocker
		SpawnBlocker spawnBlock = new SpawnBlocker();
		
		//Place it in the Level!
		spawnBlock.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
