public class HealthPickupHandler : GameEventHandler
{
    public HealthPickupHandler() : base(3)
	{
		typeList.Add(typeof(HealthSpawnEvent));
		typeList.Add(typeof(HealthPickupEvent));
	}
	
	#region ProcessGameEvent Functions
	
	public virtual void ProcessGameEvent(HealthPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		// The ratio is taken before HealthMax grows so health scales with the new maximum; at
		// 15/20 with Level 4 the max becomes 24 and health 18.
		float currentHealthPercent = (float) myPlayer.Health / (float) myPlayer.HealthMax;
		
		//Whether we're above max health before the pickup
		bool stayFull = false;
		
		if(myPlayer.Health > myPlayer.HealthMax)
		{
			stayFull = true;
		}

		// Each health pickup raises the maximum by the player's current level, not by a fixed
		// amount.
		myPlayer.HealthMax += myPlayer.Level;
		
		//If we're not allowed to stay full, update health
		if(!stayFull)
			myPlayer.Health = (int) (myPlayer.HealthMax * currentHealthPercent);
		
		//If we're at full health, set the player to full
		if(stayFull && myPlayer.Health < myPlayer.HealthMax)
		{
			myPlayer.Health = myPlayer.HealthMax;
		}
		
		//Update Health Bonus
		++myPlayer.HealthBonus;
		
		EventManager.AddEvent(new AnimHealEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), .1f));
        EventManager.AddEvent(new AudioPickupEvent(0));
		
		// The pickup is killed before leaving the grid; both steps are needed or it would stay
		// visible or stay collectable.
		_event.item.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
	}

	public virtual void ProcessGameEvent(HealthSpawnEvent _event)
	{
		//Create the item
		HealthPickup healthPickup = new HealthPickup();
		
		//Calculate a position for the object
		if(_event.gridX == -1)
		{
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		GridPos newPos = new GridPos(_event.gridX, _event.gridY);
		// A cell that refuses items is swapped for a nearby suitable one, and the event is updated
		// to the final position.
		if(!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
       		newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		
		_event.gridX = newPos.x;
		_event.gridY = newPos.y;
		
		healthPickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}

	#endregion
}
