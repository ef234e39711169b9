/// <summary>
/// Carries the boss-exit interaction that a panel is added for; storeEvent is set to false.
/// </summary>
public class UIAddDungeonBossExitPanel : GameEvent
{
    public DungeonBossExitInteraction exit;

    public UIAddDungeonBossExitPanel(DungeonBossExitInteraction _exit)
    {
        exit = _exit;
        storeEvent = false;
    }
}
