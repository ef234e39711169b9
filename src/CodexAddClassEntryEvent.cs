/// <summary>
/// Carries a string key naming a class entry to add to codex listeners.
/// </summary>
public class CodexAddClassEntryEvent : GameEvent
{
	#region Fields
	
	public string codexEntryKey;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddClassEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;

	}

    #endregion
}
