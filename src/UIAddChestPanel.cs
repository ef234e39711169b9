/// <summary>
/// Carries the chest interaction that a panel is added for, with storeEvent set to false.
/// </summary>
public class UIAddChestPanel : GameEvent
{
    public ChestInteraction chest;

    public UIAddChestPanel(ChestInteraction _chest)
    {
        chest = _chest;
        storeEvent = false;
    }
}
