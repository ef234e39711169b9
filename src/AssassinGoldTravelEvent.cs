/// <summary>
/// Carries a destination GridPos; the constructor never touches storeEvent, so it keeps GameEvent's
/// default.
/// </summary>
public class AssassinGoldTravelEvent : GameEvent
{
    public GridPos destPos;

    public AssassinGoldTravelEvent(GridPos _destPos)
    {
        destPos = _destPos;
    }

    public override string ToString()
    {
        return base.ToString() + "travelled to assassin arena ";
    }
}
