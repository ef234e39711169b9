/// <summary>
/// Adds one to every GoldSpawnEvent's amount, so a spawn of 4 gold becomes 5.
/// </summary>
public class BlackMarketHandler : GameEventHandler
{
    public BlackMarketHandler() : base( 1 )
    {
        this.typeList.Add( typeof( GoldSpawnEvent ) );
    }
    
    public virtual void ProcessGameEvent( GoldSpawnEvent _event )
    {
        _event.amount = _event.amount + 1;
    }
}
