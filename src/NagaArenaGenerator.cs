/*
 * Builds a fixed 9 by 15 cell map: Generate lets the base generator run on the given level, resets
 * the inherited grid, then gives every cell one flag and returns a hard-coded start cell. The
 * Passable cells form a single route. It starts with a one-cell-wide corridor from the start at
 * (4,14) up through rows 14 to 12, then a three-wide passage at x 3 to 5 in rows 9 to 11. Next
 * comes one Passable gap at (4,8) in an otherwise Flyable row, and last a rounded open chamber in
 * rows 1 to 7. Every other cell is Destructible, including all of row 0.
 */
using UnityEngine;

public class NagaArenaGenerator : GeneratorBase
{
    #region Constructor

    public NagaArenaGenerator()
        : base()
    {

        // The grid is 9 columns by 15 rows, so x runs 0 to 8 and y runs 0 to 14; the SetGridFlags
        // calls in Generate cover exactly that range, 135 cells, each once, so changing either
        // size means adding or removing calls to match.
        xBlocks = 9;
        yBlocks = 15;
    }

    #endregion

    #region IGenerator

    /// <summary>
    /// Returns the cell the caller should start from; there are no loops or random choices, so the
    /// layout and the result are the same on every call whatever base.Generate returns.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call comes first with the level passed in; its return value is overwritten on
        // the next line, so only its effect on shared state matters, and every later step works on
        // the inherited gridLevel rather than on _gridLevel directly.
        GridPos startPos = base.Generate(_gridLevel);

        // Fixed start at column 4, row 14: the far end of the one-wide corridor and the last row
        // of the grid, a cell that is set Passable below.
        startPos = new GridPos(4, 14);
        // Reset runs after the base call and before any cell is written, so every flag below is
        // written onto the grid as ResetGrid leaves it, not onto whatever the base call or an
        // earlier generation left there.
        gridLevel.ResetGrid();

        // Row 0 is Destructible from x 0 to 8, closing the chamber's far side.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        // Row 1 is Passable only from x 2 to 6; the two cells at each end stay Destructible, which
        // cuts the chamber's corners.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        // Rows 2 to 6 repeat one pattern: x 0 and x 8 Destructible, x 1 to 7 Passable, giving the
        // chamber its full width of seven open cells.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        // Row 7 mirrors row 1, Passable from x 2 to 6, so the chamber spans rows 1 to 7 with
        // trimmed corners at both ends.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        // Row 8 separates the chamber from the passage: every cell is Flyable except x 4.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        // (4,8) is the only Passable cell in row 8, so it is the single Passable link between row
        // 7 and row 9; changing its flag leaves no Passable route from the start to the chamber.
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
        // Rows 9 to 11 are Passable at x 3 to 5 and Destructible at x 0 to 2 and 6 to 8, a
        // three-wide passage centred under the gap at (4,8).
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Destructible);
        // Rows 12 to 14 narrow to one Passable cell at x 4, so from the start the Passable route
        // runs (4,14), (4,13), (4,12), then into the three-wide passage at row 11.
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Destructible);
        // The start cell; no row lies beyond it, because y 14 is the grid's last row.
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Destructible);


        // Returns (4,14) as set above, not the base result.
        return startPos;
    }


    #endregion
}
