/// <summary>
/// Signal with no payload and storeEvent off; ToString adds the arena-sign label.
/// </summary>
public class ArenaStartEvent02 : GameEvent
{
    public ArenaStartEvent02()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
