/// <summary>
/// Base for spawn events: stores the target GridLevel and splits the GridPos into separate gridX
/// and gridY ints for its subclasses.
/// </summary>
public class SpawnPickupEventBase : GameEvent
{
    public int gridX;
    public int gridY;
    public GridLevel parentLevel;   

    public SpawnPickupEventBase(GridLevel _parentLevel, GridPos _gridPos) 
	{
		gridX = _gridPos.x;
		gridY = _gridPos.y;
        parentLevel = _parentLevel;
    }
}
