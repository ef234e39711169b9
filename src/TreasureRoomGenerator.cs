/*
 * Writes a fixed 5 by 5 layout in which only the four corner cells are Destructible and the other
 * 21 are Passable, then returns the centre (2, 2). Generate runs the base implementation, resets
 * the grid and sets each cell once.
 */
using UnityEngine;

public class TreasureRoomGenerator : GeneratorBase
{
    public TreasureRoomGenerator()
    {
        // The coordinates 0 to 4 used below match this 5 by 5 size.
        this.xBlocks = 5;
        this.yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos result = base.Generate(_gridLevel);

        // (2, 2) is two cells from every edge; the base return value is replaced.
        result = new GridPos(2, 2);

        gridLevel.ResetGrid();
        // (0, 0), (4, 0), (0, 4) and (4, 4) are the only Destructible cells; every edge cell
        // between them is Passable.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        // Second coordinates 1 to 3 are Passable across the full width, edges included.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);

        return result;
    }
}
