/// <summary>
/// Payload-free follow-up signal; storeEvent stays at GameEvent's default since nothing sets it.
/// </summary>
public class BloodFountainEvent02 : GameEvent
{
    public BloodFountainEvent02()
    {
    }
}
