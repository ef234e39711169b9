/*
 * Writes a fixed 11 by 11 layout into a grid level and returns its entry cell. The constructor
 * sets the block counts, and Generate passes the level to base.Generate, calls ResetGrid, then
 * flags all 121 cells row by row from y 0 to y 10. The 61 Passable cells form a rounded open area.
 * It is widest (x 1 to 9) in rows 4 to 6 and narrowest (x 4 to 6) in rows 1 and 9. The other 60
 * cells are Destructible, including all of rows 0 and 10 and columns 0 and 10.
 */
using UnityEngine;

public class AvatarSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Both counts are 11, matching the coordinates 0 to 10 written by hand in Generate, so these
    /// counts and the written layout have to be changed together.
    /// </summary>
    public AvatarSetPieceGenerator() : base()
    {
        xBlocks = 11;
        yBlocks = 11;
    }

    /// <summary>
    /// The _gridLevel parameter goes only to base.Generate, and every later write uses the
    /// inherited gridLevel field, so the base call stays first. The position the base call returns
    /// is not kept.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos entPos = base.Generate(_gridLevel);
        // The entry is fixed at (5, 1), the middle of the three Passable cells in row 1. Its
        // neighbour (5, 2) is also Passable, so the entry opens into the seven-cell rows 2 and 3.
        entPos = new GridPos(5, 1);

        // ResetGrid runs before any flag is written, so the 121 writes below are applied to the
        // reset grid.
        gridLevel.ResetGrid();
        // Row y 0 is all Destructible, closing the open area on that side.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Destructible);
        // Row y 1 has only x 4 to 6 Passable. This three-cell mouth holds the entry cell (5, 1).
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Destructible);
        // Rows y 2 and y 3 each have x 2 to 8 Passable (seven cells), with two Destructible cells
        // at each edge.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);
        // Rows y 4 to y 6 are the widest: x 1 to 9 are Passable, leaving only x 0 and x 10
        // Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Destructible);
        // Rows y 7 and y 8 repeat rows 2 and 3, with x 2 to 8 Passable.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
        // Row y 9 repeats row 1 with x 4 to 6 Passable, but unlike row 1 it holds no entry cell.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Destructible);
        // Row y 10 is all Destructible like row 0, so the whole layout is symmetric about row 5
        // and about column 5.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Destructible);

        // Returns the fixed (5, 1) set above.
        return entPos;
    }
}
