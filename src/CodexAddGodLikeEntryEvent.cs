/// <summary>
/// Carries a string key naming a god-like entry to add to codex listeners.
/// </summary>
public class CodexAddGodLikeEntryEvent : GameEvent
{
	#region Fields
	
	public string codexEntryKey;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddGodLikeEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;

	}

    #endregion
}
