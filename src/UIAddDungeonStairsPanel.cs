/// <summary>
/// Carries the dungeon-stairs interaction that a panel is added for; storeEvent is set to false.
/// </summary>
public class UIAddDungeonStairsPanel : GameEvent
{
    public DungeonStairsInteraction stairs;

    public UIAddDungeonStairsPanel(DungeonStairsInteraction _stairs)
    {
        stairs = _stairs;
        storeEvent = false;
    }
}
