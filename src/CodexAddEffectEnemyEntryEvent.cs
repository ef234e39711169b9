/// <summary>
/// Carries a string key naming an enemy effect entry to add to codex listeners.
/// </summary>
public class CodexAddEffectEnemyEntryEvent : GameEvent
{
	#region Fields
	
	public string codexEntryKey;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddEffectEnemyEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;

	}

    #endregion
}
