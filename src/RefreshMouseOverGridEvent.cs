/// <summary>
/// Payload-free mouse-over refresh signal with storeEvent off; ToString appends a phrase.
/// </summary>
public class RefreshMouseOverGridEvent : GameEvent
{
	public RefreshMouseOverGridEvent()
	{
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + " mouse refreshed";
	}
}
