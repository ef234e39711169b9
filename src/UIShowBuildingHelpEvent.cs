/// <summary>
/// Carries the building that help should be shown for, and sets storeEvent to false.
/// </summary>
public class UIShowBuildingHelpEvent : GameEvent
{
    public BuildingBase building;

    public UIShowBuildingHelpEvent(BuildingBase _building)
    {
        building = _building;
        storeEvent = false;
    }
}
