/// <summary>
/// During simulated player melee attacks, previews the enemy's projected remaining health on the
/// panel's GoldBar; it handles no live events.
/// </summary>
public class ShopInfoPanelHandler : GameEventHandler
{
    protected ShopInfoPanel panel;

    public ShopInfoPanelHandler( ShopInfoPanel _panel ) : base( 1000 )
    {
        this.panel = _panel;

        simulatedTypeList.Add( typeof( PlayerDealMeleeDamageEvent ) );
    }

    public void ProcessSimulatedGameEvent( PlayerDealMeleeDamageEvent _event )
    {
        panel.GoldBar.PreviewValue = _event.finalEnemyHealth;
    }
}
