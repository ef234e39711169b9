public class MovementHandler : GameEventHandler
{
	private PlayerObject player;
	
	public MovementHandler(PlayerObject _player)
	{
		player = _player;
		
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(PlayerSwapSuccessEvent));
		typeList.Add(typeof(PlayerSwapFailEvent));
		
	}
	
	public virtual void ProcessGameEvent(PlayerSwapSuccessEvent _event)
	{
		int playerPosX = _event.player.GridPosX;
		int playerPosY = _event.player.GridPosY;
		
		// The move is queued, while the target moves right away into the cell the player is
		// leaving.
		EventManager.AddEvent(new MoveEvent(_event.target.GridPosX, _event.target.GridPosY));	//<-handles changing player position
		
		//Should be able to do it this way, because if we're swapping, the target will be adjacent to us...
		_event.target.MoveTo(playerPosX, playerPosY);
		
		if(!_event.target.Effects.CheckEffect(typeof(SlowedEffect)))
			_event.target.Effects.AddEffect(typeof(SlowedEffect));
	}
	
	public virtual void ProcessGameEvent(PlayerSwapFailEvent _event)
	{
		//Movement interrupted, move to the given position instead
		EventManager.AddEvent(new MoveEvent(_event.pos.x, _event.pos.y));
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		
		// A move onto the current cell is a wait; the panel stack stays locked until the queue
		// drains.
		if(_event.xGridPos == _event.sourceXGridPos && _event.yGridPos == _event.sourceYGridPos)
		{
			//Pausing...
			GameManager.interfaceManager.PanelStack.Locked = true;
			EventManager.AddEventAtEndOfQueue(new UIUnlockTabbedPanelEvent());
		}
		
		//Move the player
		player.moveToGridPos(_event.xGridPos, _event.yGridPos);
		
		//If there are pickups at the current location, generate a new event to pick them up.
		if(GameManager.gridManager.CurrentGrid.HasPickups(_event.xGridPos, _event.yGridPos))
        {
            // Pending death stops pickups unless death protection will absorb it.
            if (EventManager.GetUnProcessessedEventsByType(typeof(PlayerDeathEvent)).Count == 0 || GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
            {
                EventManager.AddEvent(new PickupEvent(_event.xGridPos, _event.yGridPos));
            }
        }
		
		//Reveal the area under the player
		for(int x = _event.xGridPos-1; x <= _event.xGridPos+1; ++x)
		{
			for(int y = _event.yGridPos-1; y <= _event.yGridPos+1; ++y)
			{
				GridPos pos = new GridPos(x, y);
				if(GameManager.gridManager.CurrentGrid.InBounds(pos) && !GameManager.gridManager.CurrentGrid.IsRevealed(x,y))
				{
					EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, x, y));
				}
			}
		}
	}
}
