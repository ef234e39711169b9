/*
 * Fills every cell of a 5 by 5 grid by hand: a plus-shaped passable cross centred on (2, 2), with
 * the other twenty cells flyable. The method returns the cross's arm cell (2, 3).
 */
using UnityEngine;

public class NamtarPitGenerator02 : GeneratorBase
{
    public NamtarPitGenerator02()
    {
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        // (2, 3) is one arm of the cross, so the returned cell is passable and one step from the
        // centre (2, 2); any cell off the cross would be a flyable one.
        retVal = new GridPos(2, 3);

        gridLevel.ResetGrid();

        // Rows 0 and 4 are entirely flyable, and together with the flyable cells at x 0 and x 4
        // they form the ring around the cross.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        // Row 2 is the only row with three passable cells, forming the cross's horizontal bar from
        // (1, 2) to (3, 2).
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);

        return retVal;
    }
}
