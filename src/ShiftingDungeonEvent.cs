/// <summary>
/// Carries the GridLevel that shifts; storeEvent stays default, and ToString shares
/// JehoraDungeonEvent's phrase.
/// </summary>
public class ShiftingDungeonEvent : GameEvent
{
    public GridLevel grid;

    public ShiftingDungeonEvent(GridLevel _grid)
    {
        grid = _grid;
    }

    public override string ToString()
    {
        return base.ToString() + "dungeon shifted out of existence. woooooooo";
    }
}
