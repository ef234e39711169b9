/// <summary>
/// Payload-free signal with default storeEvent; ToString appends a fixed phrase to base.
/// </summary>
public class DrinkTea01Event : GameEvent
{
    public DrinkTea01Event()
    {
    }

    public override string ToString()
    {
        return base.ToString() + "holy crap, you drank it! ";
    }
}
