/// <summary>
/// Carries the signpost panel whose speech bubble is shown; storeEvent keeps its base value.
/// </summary>
public class UIShowSignSpeechBubbleEvent : GameEvent
{
    public SignpostPanel panel;

    public UIShowSignSpeechBubbleEvent(SignpostPanel _panel)
    {
        panel = _panel;
    }
}
