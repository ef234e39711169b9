/// <summary>
/// Stores a right-clicked grid position and sets storeEvent to false; ToString appends the x and y
/// of that position to the base text.
/// </summary>
public class GridRightClickEvent : GameEvent
{
    public GridPos mousePos;

    public GridRightClickEvent(GridPos _mousePos)
    {
        mousePos = _mousePos;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Right Clicked at x: " + mousePos.x + " y: " + mousePos.y;
    }
}
