/// <summary>
/// Carries the GridLevel affected, storeEvent left at default; ToString uses the same phrase as
/// ShiftingDungeonEvent.
/// </summary>
public class JehoraDungeonEvent : GameEvent
{
    public GridLevel grid;

    public JehoraDungeonEvent(GridLevel _grid)
    {
        grid = _grid;
    }

    public override string ToString()
    {
        return base.ToString() + "dungeon shifted out of existence. woooooooo";
    }
}
