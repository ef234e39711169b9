/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class InventoryTooltipResetEvent : GameEvent
{
    public InventoryTooltipResetEvent()
    {
		storeEvent = false;
	}
}
