/// <summary>
/// Carries the dungeon-exit interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddDungeonExitPanel : GameEvent
{
    public DungeonExitInteraction exit;

    public UIAddDungeonExitPanel(DungeonExitInteraction _exit)
    {
        exit = _exit;
        storeEvent = false;
    }
}
