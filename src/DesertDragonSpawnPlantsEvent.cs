/// <summary>
/// Payload-free signal; the empty constructor leaves storeEvent at GameEvent's default.
/// </summary>
public class DesertDragonSpawnPlantsEvent : GameEvent
{
    public DesertDragonSpawnPlantsEvent()
    {
    }
}
