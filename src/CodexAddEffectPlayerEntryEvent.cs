/// <summary>
/// tells all listeners to add the effect with the name within the event to their codices.
/// </summary>
public class CodexAddEffectPlayerEntryEvent : GameEvent
{
    #region Fields

    public string codexEntryKey;

    #endregion

    #region Lifecycle

    /// <summary>
    /// Stores the key for listeners to look up.
    /// </summary>
    public CodexAddEffectPlayerEntryEvent(string _codexEntryKey)
    {
        codexEntryKey = _codexEntryKey;
        storeEvent = false;

    }

    #endregion
}
