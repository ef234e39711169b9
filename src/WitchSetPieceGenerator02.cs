/*
 * Writes a hard-coded 11 by 11 layout rather than a generated one. After the base Generate call
 * and a grid reset, each cell receives exactly one flag value, row by row from y = 0 to y = 10,
 * and the start is fixed at (8, 2). The table holds 54 Flyable, 43 Passable and 23 Destructible
 * cells, plus one cell set from a raw cast. The Passable cells run west from the start, then
 * toward higher y through a one-cell gap into a walled room.
 */
using UnityEngine;

public class WitchSetPieceGenerator02 : GeneratorBase {

    /// <summary>
    /// These 11 by 11 block counts match the hard-coded coordinates 0 to 10 in Generate, so
    /// changing one without the other puts the table and the grid size out of step.
    /// </summary>
    public WitchSetPieceGenerator02() : base ()
    {
        xBlocks = 11;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call is still made, but its returned position is replaced by the fixed start
        // (8, 2), which the table sets Passable. The writes below go through the inherited
        // gridLevel field, not the _gridLevel parameter.
        GridPos starting = base.Generate(_gridLevel);
        starting = new GridPos(8, 2);

        // Reset Grid to ensure fresh start
        gridLevel.ResetGrid();

        // Rows y = 0 and y = 1 are Flyable across all eleven columns.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Flyable);
        // Row 2 is Flyable except for a Passable strip from x = 5 to 8 that ends at the start
        // cell.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        // This is the start cell; it and the three cells west of it are the only Passable cells in
        // the first three rows.
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
        // Row 3 opens only x = 4 and 5, joining (5, 2) above to the single Passable cell (4, 4) on
        // the next row.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Flyable);
        // Row 4 keeps only (4, 4) Passable, so the path narrows to one column.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
        // Row 5 is the room's top wall: Destructible from x = 0 to 7 except for the Passable gap
        // at (4, 5), with Flyable cells from x = 8 to 10.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
        // Row 6 is the first row inside the room: Passable from x = 1 to 6 between Destructible
        // side walls at x = 0 and x = 7, with Flyable cells east of the wall.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable);
        // Row 7 matches row 6 inside the room but also sets x = 8 to 10 Passable, which opens an
        // eastern area beyond the wall at x = 7.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        // Row 8 is Passable from x = 2 to 10 and is the only row where x = 7 is not Destructible,
        // so (7, 8) links the room with the eastern area; x = 0 and 1 stay Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        // Row 9 matches row 7 except at (1, 9).
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        // This is the only cell set by casting the number 10 to GridFlags instead of naming a
        // member, so changing the enum's values changes what this cell receives.
        gridLevel.SetGridFlags(new GridPos(1, 9), (GridFlags)10);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        // Row 10 closes the room with Destructible cells from x = 0 to 7, while x = 8 to 10 stay
        // Passable, so the eastern area reaches the last row.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);

        return starting;
    }
}
