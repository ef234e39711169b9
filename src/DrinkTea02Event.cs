/// <summary>
/// Payload-free confirmation signal; its ToString phrase, unlike most here, has no trailing space.
/// </summary>
public class DrinkTea02Event : GameEvent
{
    public DrinkTea02Event()
    {
    }

    public override string ToString()
    {
        return base.ToString() + "confirmed tea consumption";
    }
}
