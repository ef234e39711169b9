/// <summary>
/// An attack upgrade pickup: the constructor sets its texture name, sprite number,
/// AttackPickupEvent as pickupEventType and a depth priority of 20, then calls Setup.
/// </summary>
public class AttackPickup : PickupBase
{

    public AttackPickup()
        : base()
    {
        spriteName = "textures/Attackboost";
        spriteNumber = 3080;
        pickupEventType = typeof(AttackPickupEvent);
        depthPriority = 20;
        Setup();
    }

    public override string ToString()
    {
        return "Attack upgrade";
    }
}
