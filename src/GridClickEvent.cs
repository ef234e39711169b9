/// <summary>
/// Stores the clicked grid position, sets storeEvent to false, and appends the x and y of that
/// position to the base ToString text.
/// </summary>
public class GridClickEvent : GameEvent
{
    public GridPos mousePos;

    public GridClickEvent(GridPos _mousePos)
    {
        mousePos = _mousePos;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Clicked at x: " + mousePos.x + " y: " + mousePos.y;
    }
}
