/// <summary>
/// Carries the speech bubble panel to advance, and sets storeEvent to false.
/// </summary>
public class UIadvanceSpeechBubbleEvent : GameEvent
{
    public SpeechBubblePanel panel;

    public UIadvanceSpeechBubbleEvent(SpeechBubblePanel _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
