/// <summary>
/// Carries a string key naming a god punishment entry to add to codex listeners.
/// </summary>
public class CodexAddGodPunishEntryEvent : GameEvent
{
	#region Fields
	
	public string codexEntryKey;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddGodPunishEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;

	}

    #endregion
}
