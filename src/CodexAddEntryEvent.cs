/// <summary>
/// Carries a string key naming a general codex entry to add.
/// </summary>
public class CodexAddEntryEvent : GameEvent
{
	#region Fields
	
	public string codexEntryKey;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;

	}

    #endregion
}
