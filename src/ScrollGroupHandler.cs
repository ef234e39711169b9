/// <summary>
/// Forwards each UIScrollEvent's amount to the Scroll method of the event's own group.
/// </summary>
public class ScrollGroupHandler : GameEventHandler
{
    public ScrollGroupHandler() : base( 1 )
    {
        typeList.Add( typeof( UIScrollEvent ) );
    }

    public virtual void ProcessGameEvent( UIScrollEvent _event )
    {
        _event.group.Scroll( _event.amount );
    }
}
