/*
 * Builds a fixed 9 by 17 cell map: Generate lets the base generator run on the given level, resets
 * the inherited grid, writes a flag for every cell, then returns the start cell (4,14). Rows 0 to
 * 11 hold a rounded Passable chamber in rows 1 to 7, then a Flyable row 8 with one Passable gap at
 * (4,8), then a three-wide Passable passage at x 3 to 5 in rows 9 to 11. Below that the passage
 * continues through row 12, narrows to the single cell (4,13), and opens into a Passable pocket in
 * row 14 around the start. Rows 15 and 16 are fully Destructible. One cell, (3,14), is written
 * twice, and the later call has to stay last.
 */
using UnityEngine;

public class NagaArenaGenerator02 : GeneratorBase
{
    #region Constructor

    public NagaArenaGenerator02()
        : base()
    {

        // Nine columns (x 0 to 8) and 17 rows (y 0 to 16); Generate writes all 153 cells of that
        // range once, plus one repeated cell at the end, so the sizes and the calls must change
        // together.
        xBlocks = 9;
        yBlocks = 17;
    }

    #endregion

    #region IGenerator

    /// <summary>
    /// Gives the same result on every call: the layout is fixed and the start cell does not depend
    /// on what the base returns.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Runs first; its returned position is overwritten on the next line, so only its effect on
        // shared state counts, and everything after it uses the inherited gridLevel rather than
        // _gridLevel.
        GridPos startPos = base.Generate(_gridLevel);

        // Start at (4,14), which is not the last row here: rows 15 and 16 lie beyond it, both
        // Destructible, so the start sits inside the grid rather than on its edge.
        startPos = new GridPos(4, 14);
        // Reset after the base call and before the first flag, so the writes below land on the
        // grid as ResetGrid leaves it.
        gridLevel.ResetGrid();

        // Row 0 is fully Destructible, closing the far side of the chamber.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        // Row 1 is Passable only at x 2 to 6, trimming the chamber's corners.
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        // Rows 2 to 6 each have Destructible ends at x 0 and 8 and Passable cells at x 1 to 7, the
        // chamber's widest part.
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
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        // Row 7 matches row 1, Passable at x 2 to 6.
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        // Row 8 is Flyable except at x 4, dividing the chamber from the passage.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        // (4,8) is the only Passable cell in row 8, and so the only Passable link between rows 7
        // and 9.
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        // Rows 9 to 12 are Passable at x 3 to 5 only; row 12 keeps the same width, so the
        // three-wide passage here runs four rows.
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
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Destructible);
        // (4,13) is the only Passable cell of row 13, the one-cell neck between the passage and
        // the start's row.
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Destructible);
        // Row 14 as written in this group is Passable at x 4 to 6 and Destructible at x 0 to 3 and
        // 7 to 8; the extra call at the end of the method adds Passable at x 3.
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Destructible);
        // (3,14) gets Destructible here and is given Passable again by the method's last
        // SetGridFlags call; that call has to stay after this one.
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Destructible);
        // The start cell, with (5,14) and (6,14) Passable beside it.
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Destructible);
        // Rows 15 and 16 are fully Destructible and close the grid beyond the start's row.
        gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 16), GridFlags.Destructible);
        // Second call for (3,14), made after every other cell is written; it sets Passable on a
        // cell given Destructible in the row-14 group, so row 14 becomes Passable from x 3 to 6
        // and the start (4,14) has Passable neighbours at x 3 and x 5. Moving it above that
        // earlier call changes which of the two calls for this cell comes last.
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Passable);


        // Returns (4,14) as set above, not the base result.
        return startPos;
    }


    #endregion
}
