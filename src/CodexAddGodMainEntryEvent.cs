/// <summary>
/// Carries a god as a System.Type, not a string key.
/// </summary>
public class CodexAddGodMainEntryEvent : GameEvent
{
	#region Fields
	
	public System.Type god;

    #endregion	
	
	
	#region Lifecycle
	
	public CodexAddGodMainEntryEvent(System.Type _god)
	{
		god = _god;
		storeEvent = false;

	}

    #endregion
}
