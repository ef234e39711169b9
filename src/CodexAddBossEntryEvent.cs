/// <summary>
/// tells all codeces (hopefully only one) to add the entry with the key. Bosses are separated from enemies due to their
/// larger sprite and stuff and going after a differnet spriet sheet
/// </summary>
public class CodexAddBossEntryEvent : GameEvent
{
    #region Fields

    public string codexEntryKey;

    #endregion

    #region Lifecycle

    /// <summary>
    /// Kept as its own event type so bosses go to a separate codex path.
    /// </summary>
    public CodexAddBossEntryEvent(string _codexEntryKey)
    {
        codexEntryKey = _codexEntryKey;
        storeEvent = false;

    }

    #endregion
}
