/*
 * Stores the grid position of a double click and sets storeEvent to false; ToString adds the x and
 * y of that position to the base text.
 */
using System;

public class GridDoubleClickEvent : GameEvent
{
    public GridPos mousePos;

    public GridDoubleClickEvent(GridPos _mousePos)
    {
        mousePos = _mousePos;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Double-clicked at x: " + mousePos.x + " y: " + mousePos.y;
    }
}
