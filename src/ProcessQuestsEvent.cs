/// <summary>
/// Payload-free request to process quests; ToString appends a space-led phrase.
/// </summary>
public class ProcessQuestsEvent : GameEvent
{
    public ProcessQuestsEvent()
    {
    }

    public override string ToString()
    {
        return base.ToString() + " process all active, complete quests";
    }
}
