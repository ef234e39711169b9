/// <summary>
/// Places a signpost carrying the event's message in the level. When gridX is -1, it takes a random
/// clear cell of the current grid.
/// </summary>
public class SignpostHandler : GameEventHandler
{

	public SignpostHandler() : base()
	{
		typeList.Add(typeof(SignpostSpawnEvent));
	}

//Spawn
	public virtual void ProcessGameEvent(SignpostSpawnEvent _event)
	{
		SignpostInteraction sign = new SignpostInteraction(_event.parentLevel, _event.message);
		
		if(_event.gridX == -1) //Giving -1 means find a random place for the sign
		{
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		// Unlike the other spawners, no AllowsItems check is made.
		sign.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
