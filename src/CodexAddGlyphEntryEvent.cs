/// <summary>
/// Adds the passed in codex entry to the glyph codex
/// </summary>
public class CodexAddGlyphEntryEvent : GameEvent
{
    #region Fields

    public string codexEntryKey;

    #endregion

    #region Lifecycle

    /// <summary>
    /// Stores the key for the glyph codex.
    /// </summary>
    public CodexAddGlyphEntryEvent(string _codexEntryKey)
    {
        codexEntryKey = _codexEntryKey;
        storeEvent = false;

    }

    #endregion
}
