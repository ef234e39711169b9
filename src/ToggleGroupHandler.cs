/*
 * Forwards each ToggleGroupClickEvent's clicked button to its own group's ToggleButtonOn.
 */
using UnityEngine;

public class ToggleGroupHandler : GameEventHandler
{
    public ToggleGroupHandler() : base( 1 )
    {
        typeList.Add( typeof( ToggleGroupClickEvent ) );
    }

    public virtual void ProcessGameEvent( ToggleGroupClickEvent _event )
    {
        _event.group.ToggleButtonOn(_event.button);
    }
}
