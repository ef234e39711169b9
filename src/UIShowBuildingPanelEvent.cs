/// <summary>
/// Carries the building whose panel is shown, and sets storeEvent to false.
/// </summary>
public class UIShowBuildingPanelEvent : GameEvent
{
    public BuildingBase building;

    public UIShowBuildingPanelEvent(BuildingBase _building)
    {
        building = _building;
        storeEvent = false;
    }
}
