/// <summary>
/// On PotionShopSelectEvent, sets the event's shop's current item to the chosen potion and writes a
/// debug log line.
/// </summary>
public class PotionShopInfoPanelHandler : GameEventHandler
{
    protected PotionShopInfoPanel panel;

    public PotionShopInfoPanelHandler( PotionShopInfoPanel _panel ) : base( 1000 )
    {
        this.panel = _panel;

        this.typeList.Add( typeof( PotionShopSelectEvent ) );
    }

    public void ProcessGameEvent( PotionShopSelectEvent _event )
    {
        _event.shop.currentItem = _event.potion;
        UnityEngine.Debug.Log( "HERE!" );
    }
}
