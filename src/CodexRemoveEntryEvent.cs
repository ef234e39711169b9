/// <summary>
/// Removes the passed in codex entry from the codex
/// </summary>
public class CodexRemoveEntryEvent : GameEvent
{
    #region Fields

    public string codexEntryKey;

    #endregion

    #region Lifecycle

    /// <summary>
    /// The key of the entry to remove.
    /// </summary>
    public CodexRemoveEntryEvent(string _codexEntryKey)
    {
        codexEntryKey = _codexEntryKey;
        storeEvent = false;

    }

    #endregion
}
