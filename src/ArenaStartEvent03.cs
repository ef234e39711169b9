/// <summary>
/// Payload-free arena signal with storeEvent off; ToString reuses the arena-sign label.
/// </summary>
public class ArenaStartEvent03 : GameEvent
{
    public ArenaStartEvent03()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
