/// <summary>
/// Has no fields or setup, so only its type carries meaning; storeEvent is untouched.
/// </summary>
public class RemoveMagePlateEvent : GameEvent
{
    public RemoveMagePlateEvent()
    {
    }
}
