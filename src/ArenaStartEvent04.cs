/// <summary>
/// Payload-free arena signal with storeEvent off; ToString reuses the arena-sign label.
/// </summary>
public class ArenaStartEvent04 : GameEvent
{
    public ArenaStartEvent04()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
