/*
 * Writes a fixed 5 by 10 layout that is almost all Destructible and returns an entry cell in row y
 * 0. After ResetGrid every one of the 50 cells is set: 5 Passable, 2 Flyable and 43 Destructible.
 * The open cells sit in small pockets at rows 0 to 1, 3, 6 and 8. These pockets are kept apart by
 * the fully Destructible rows y 2, y 4 to 5 and y 7, and row y 9 closes the far end.
 */
using UnityEngine;

public class BinlorMineSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Five columns by ten rows. Generate also reads xBlocks to place the entry, so changing it
    /// moves the entry while every hand-written cell stays where it is.
    /// </summary>
    public BinlorMineSetPieceGenerator() : base()
    {

        xBlocks = 5;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos entPos = base.Generate(_gridLevel);
        // xBlocks / 2 is integer division, so 5 / 2 = 2 and the entry is (2, 0), the only Passable
        // cell in row 0. The position from base.Generate is replaced.
        entPos = new GridPos(xBlocks / 2, 0);

        gridLevel.ResetGrid();

        // Rows y 0 and y 1 have only x 2 Passable, giving a two-cell strip from the entry that
        // ends at the solid row y 2.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        // Row y 3 pairs a Passable cell at x 0 with a Flyable cell at x 1 and leaves the rest
        // Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        // Row y 6 has the same pair at the opposite edge, with Flyable at x 3 and Passable at x 4.
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        // Row y 8 has one Passable cell at x 2, in the entry's column, boxed in by the solid rows
        // y 7 and y 9.
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);

        return entPos;
    }
}
