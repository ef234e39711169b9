/*
 * Closes an info panel on grid clicks, moves or mouse-over-grid events, each only when the panel's
 * RemoveOn flags contain the matching bit, then unregisters itself, so it closes the panel at most
 * once.
 */
using UnityEngine;

public class PanelRemovalHandler : GameEventHandler
{
    private InfoPanelBase myPanel;

    public PanelRemovalHandler( InfoPanelBase _myPanel ) : base( 500 )
    {
        myPanel = _myPanel;
        
        typeList.Add( typeof(MoveEvent) );
        typeList.Add( typeof(MouseOverGridEvent) );
        typeList.Add( typeof(GridClickEvent) );
    }

    /// <summary>
    /// If the flag is absent, the panel stays and the handler keeps listening; a null panel just
    /// unregisters the handler. The other two overloads follow the same pattern with their own
    /// flag.
    /// </summary>
    public virtual void ProcessGameEvent( GridClickEvent _event )
    {
        if ( myPanel != null )
        {
            if ( ( myPanel.RemoveOn & RemoveOnEnum.ClickEvent ) > 0 )
            {
                myPanel.Destroy();
                EventManager.RemoveHandler( this );
            }
        }
        else
        {
            EventManager.RemoveHandler( this );
        }
    }

    public virtual void ProcessGameEvent( MoveEvent _event )
    {
        if ( myPanel != null )
        {
            if ( ( myPanel.RemoveOn & RemoveOnEnum.MoveEvent ) > 0 )
            {
                myPanel.Destroy();
                EventManager.RemoveHandler( this );
            }
        }
        else
        {
            EventManager.RemoveHandler( this );
        }
    }

    public virtual void ProcessGameEvent( MouseOverGridEvent _event )
    {
        if ( myPanel != null )
        {
            if ( ( myPanel.RemoveOn & RemoveOnEnum.MouseGridEvent ) > 0 )
            {
                myPanel.Destroy();
                EventManager.RemoveHandler( this );
            }
        }
        else
        {
            EventManager.RemoveHandler( this );
        }
    }
}
