/*
 * Keeps the inventory panel's conversion bar in step with the player's conversion progress. A
 * simulated conversion previews the projected amount; live conversions and tab changes resync the
 * bar, and level-ups refresh the panel. Leaving the convert button restores the real amount and
 * posts UIRefreshPanelsEvent so PlayerInfoPanelHandler clears its previews. Every bar access is
 * guarded, since ConversionBar may be null.
 */
using UnityEngine;

public class PlayerInventoryPanelHandler : GameEventHandler
{
    protected PlayerInventoryPanel panel;

    public PlayerInventoryPanelHandler( PlayerInventoryPanel _panel ) : base( 1000 )
    {
        this.panel = _panel;
        this.simulatedTypeList.Add( typeof( PlayerConvertItemEvent ) );

        this.typeList.Add( typeof( PlayerConvertItemEvent ) );
        this.typeList.Add( typeof( ConvertButtonExitEvent ) );
        this.typeList.Add( typeof( LevelUpEvent ) );
        this.typeList.Add( typeof( UIChangeTabEvent ) );
    }

    /// <summary>
    /// The projected amount goes into CurrentValue over the present amount. Going past the
    /// threshold, not merely reaching it, posts a simulated bonus event for the count of whole
    /// thresholds and caps the bar; e.g. 80 plus 50 with threshold 100 posts a bonus of 1 and shows
    /// 100.
    /// </summary>
    public void ProcessSimulatedGameEvent( PlayerConvertItemEvent _event )
    {
        if ( panel.ConversionBar != null )
        {
            int finalConversionAmount = _event.player.ConversionAmount + _event.conversionAmount;
            if ( finalConversionAmount > _event.player.ConversionThreshold )
            {
                EventManager.AddSimulatedEvent( new PlayerConvertBonusEvent( _event.player, (int)Mathf.Floor( finalConversionAmount / _event.player.ConversionThreshold ) ) );
                finalConversionAmount = _event.player.ConversionThreshold;
            }
            panel.ConversionBar.CurrentValue = finalConversionAmount;
            panel.ConversionBar.PreviewValue = _event.player.ConversionAmount;
        }
    }

    public void ProcessGameEvent( PlayerConvertItemEvent _event )
    {
        if ( panel.ConversionBar != null )
        {
            panel.ConversionBar.CurrentValue = _event.player.ConversionAmount;
            panel.ConversionBar.MaxValue = _event.player.ConversionThreshold;
        }
    }

    public void ProcessGameEvent( ConvertButtonExitEvent _event )
    {
        if ( panel.ConversionBar != null )
        {
            panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
        }

        EventManager.AddEvent( new UIRefreshPanelsEvent() );
    }

    public virtual void ProcessGameEvent( LevelUpEvent _event )
    {
        panel.RefreshPanel();
    }

    public virtual void ProcessGameEvent( UIChangeTabEvent _event )
    {
        if ( panel.ConversionBar != null )
        {
            panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
            panel.ConversionBar.MaxValue = GameManager.player.ConversionThreshold;
        }
    }
}
