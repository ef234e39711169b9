/*
 * Builds a fixed 7 by 11 layout, writing all 77 cells row by row: a destructible border around a
 * one-cell-wide passable corridor at x 3 from y 1 to y 5, which opens into a 3 by 3 passable area
 * at x 2 to 4, y 6 to 8. Flyable cells line the corridor and ring the 3 by 3 area, giving 14
 * passable cells in all, and the method returns (3, 1), the corridor's far end.
 */
using UnityEngine;

public class SingleAltarSetPieceGenerator : GeneratorBase
{
    public SingleAltarSetPieceGenerator()
    {
        // Rows are written for y 0 to 10 and x 0 to 6, so these sizes must match the hand-written
        // rows below.
        xBlocks = 7;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        // (3, 1) is the first passable cell past border row 0; reaching the centre (3, 7) of the 3
        // by 3 area from it takes six single-cell steps straight along x 3.
        retVal = new GridPos(3, 1);

        gridLevel.ResetGrid();

        // Rows 0 and 10 are all destructible, and x 0 and x 6 are destructible in every row,
        // forming the outer border.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);

        // Rows 1 to 4 share one pattern: the border is two cells thick at x 0, 1 and x 5, 6,
        // leaving only flyable x 2 and x 4 on either side of the passable corridor cell at x 3.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);

        // In row 5 the flyable band widens to x 1, 2 and x 4, 5, while the corridor at (3, 5) is
        // still a single passable cell, directly before the 3 by 3 area.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);

        // Rows 6 to 8 hold the passable area x 2 to 4, with flyable x 1 and x 5 between it and the
        // one-cell border.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);

        // Row 9 is flyable from x 1 to 5, closing the flyable ring on the far side of the area
        // before border row 10.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);

        return retVal;
    }
}
