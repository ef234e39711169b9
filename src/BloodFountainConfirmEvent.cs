/// <summary>
/// Payload-free confirmation signal; the empty constructor leaves storeEvent at GameEvent's
/// default.
/// </summary>
public class BloodFountainConfirmEvent : GameEvent
{
    public BloodFountainConfirmEvent()
    {
    }
}
