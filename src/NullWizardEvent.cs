/// <summary>
/// Payload-free signal with default storeEvent; ToString appends a fixed phrase.
/// </summary>
public class NullWizardEvent : GameEvent
{
    public NullWizardEvent()
    {
    }

    public override string ToString()
    {
        return base.ToString() + "wizard not generating fireball";
    }
}
