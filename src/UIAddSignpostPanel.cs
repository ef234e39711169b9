/// <summary>
/// Carries the signpost interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddSignpostPanel : GameEvent
{
    public SignpostInteraction sign;

    public UIAddSignpostPanel(SignpostInteraction _sign)
    {
        sign = _sign;
        storeEvent = false;
    }
}
