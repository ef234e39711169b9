/*
 * Declares terrain change events: floor and wall additions or removals at a grid position, plus
 * whole-level events that wipe occupy flags or re-apply the tileset. None of these constructors
 * sets storeEvent. Each ToString appends a readable description to the base text.
 */
using UnityEngine;

public class FloorAddEvent : GameEvent
{
    /// <summary>
    /// Floor events carry only a position, while the wall events also carry the GridLevel.
    /// </summary>
    public GridPos pos;

    public FloorAddEvent(GridPos _pos)
    {
        pos = _pos;
    }

    public override string ToString()
    {
        // With pos (3, 4) this returns the base text followed by " floor added at (3, 4)".
        return base.ToString() + " floor added at (" + pos.x + ", " + pos.y + ")";
    }
}

public class FloorRemoveEvent : GameEvent
{
    public GridPos pos;

    public FloorRemoveEvent(GridPos _pos)
    {
        pos = _pos;
    }

    public override string ToString()
    {
        return base.ToString() + " floor destroyed at (" + pos.x + ", " + pos.y + ")";
    }
}

public class OccupyFlagRemovalEvent : GameEvent
{
    /// <summary>
    /// Targets a whole GridLevel rather than a single cell, like TerrainReApplyEvent below.
    /// </summary>
    public GridLevel grid;

    public OccupyFlagRemovalEvent (GridLevel _grid)
    {
        grid = _grid;
    }

    public override string ToString()
    {
        return base.ToString() + " Occupy flags wiped from dungeon.";
    }
}

public class TerrainReApplyEvent : GameEvent
{
    public GridLevel grid;

    public TerrainReApplyEvent(GridLevel _grid)
    {
        grid = _grid;
    }

    public override string ToString()
    {
        return base.ToString() + " Tileset re-applied to dungeon.";
    }
}

public class WallAddEvent : GameEvent
{
    public GridPos pos;
    public GridLevel grid;

    /// <summary>
    /// Wall constructors take the grid first and the position second, the reverse of the field
    /// order.
    /// </summary>
    public WallAddEvent(GridLevel _grid, GridPos _pos)
    {
        grid = _grid;
        pos = _pos;
    }

    public override string ToString()
    {
        return base.ToString() + " Wall added at (" + pos.x + ", " + pos.y + ")";
    }
}

public class WallRemoveEvent : GameEvent
{
    public GridPos pos;
    public GridLevel grid;

    public WallRemoveEvent(GridLevel _grid, GridPos _pos)
    {
        grid = _grid;
        pos = _pos;
    }

    public override string ToString()
    {
        return base.ToString() + " Wall destroyed at (" + pos.x + ", " + pos.y + ")";
    }
}

public class WallRemoveNoPietyEvent : GameEvent
{
    public GridPos pos;
    public GridLevel grid;

    public WallRemoveNoPietyEvent(GridLevel _grid, GridPos _pos)
    {
        grid = _grid;
        pos = _pos;
    }

    /// <summary>
    /// Produces the same text as WallRemoveEvent, so a log line alone does not show which of the
    /// two was raised.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " Wall destroyed at (" + pos.x + ", " + pos.y + ")";
    }
}
