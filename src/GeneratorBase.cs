using UnityEngine;

/// <summary>
/// Base for all level generators. It stores the grid being built and the grid size, which defaults
/// to 20x20. Subclasses call base.Generate first so gridLevel is set.
/// </summary>
public class GeneratorBase
{
    public GridLevel gridLevel;

    public int xBlocks = 20;
    public int yBlocks = 20;

    public GeneratorBase()
    {

    }

    public virtual GridPos Generate(GridLevel _gridLevel)
    {
        gridLevel = _gridLevel;
        // (-1, -1) means no start position; subclasses overwrite it.
        return new GridPos( -1, -1 );
    }

    /// <summary>
    /// Carves a straight walkable line from the start in steps of (_diffX, _diffY). It stops at the
    /// grid edge, or just after it leaves the first run of walls it cut through.
    /// </summary>
    public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY)
    {
        GridPos tPos = new GridPos(_startPos.x, _startPos.y);
        bool wasWall = false;
        // A zero step in both directions never leaves the start tile, so this loop would not end.
        while (gridLevel.InBounds(tPos))
        {
            if (gridLevel.IsWall(tPos.x, tPos.y))
            {
                wasWall = true;
            }
            gridLevel.SetGridFlags(tPos, GridFlags.Passable);
            tPos.x += _diffX;
            tPos.y += _diffY;
            if (wasWall && !gridLevel.IsWall(tPos.x, tPos.y))
            {
                // Setting x to -1 moves the position out of bounds, which ends the loop once the
                // wall has been crossed.
                tPos.x = -1;
            }
        }
        
    }
}
