/*
 * Builds a fixed 13 by 9 layout in which every cell is set explicitly: an open passable field
 * around a rectangular enclosure of destructible cells spanning x 2 to 9 and y 2 to 7. The
 * enclosure's single passable opening is (7, 7) in its row 7 wall, leading into a 6 by 4 passable
 * interior that holds the effect tile. Generate resets the grid, writes the rows in order from y 0
 * to y 8, and returns (11, 4), a cell in the open strip beside the enclosure.
 */
using UnityEngine;

public class OrcSetPieceGenerator : GeneratorBase
{
    public OrcSetPieceGenerator()
    {
        // The layout below writes x from 0 to 12 and y from 0 to 8, filling exactly these 117
        // cells; changing either size without rewriting the rows leaves cells unset or writes
        // cells outside the declared size.
        xBlocks = 13;
        yBlocks = 9;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        // (11, 4) lies in the three passable columns x 10 to 12 beside the enclosure. Without
        // clearing a wall, one route of single-cell steps to the effect tile at (8, 3) goes to
        // (11, 8), then to (7, 8), up through the opening to (7, 6), then to (8, 6) and up to (8,
        // 3): 4 + 4 + 2 + 4 = 14 steps.
        retVal = new GridPos(11, 4);

        gridLevel.ResetGrid();

        // Rows 0 and 1 are fully passable, giving an open band two cells deep on the low-y side of
        // the enclosure's row 2 wall.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Passable);

        // Row 2 is the enclosure's solid wall: x 2 to 9 are destructible with no gap, while x 0, 1
        // and 10 to 12 stay passable so the open field continues past both ends.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);

        // Rows 3 to 6 share one pattern: destructible side walls at x 2 and x 9, a passable
        // interior from x 3 to 8, and passable open cells outside. Row 3 differs only by the
        // effect flag on (8, 3).
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        // The single effect tile at (8, 3) sits inside the enclosure against its right wall; it is
        // the only effect tile in this layout.
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable | GridFlags.Effect);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);

        // Rows 4 to 6 repeat row 3 without the effect flag; turning a wall cell here passable
        // without matching rows would open a second entrance into the enclosure.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Passable);

        // Row 7 closes the enclosure on the high-y side, with x 2 to 6 and x 8 to 9 destructible,
        // so (7, 7) is its single passable gap.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
        // This gap is the only way into the interior without clearing destructible cells: it joins
        // interior cell (7, 6) to the open cell (7, 8). Making it destructible would seal the
        // effect tile behind walls.
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Passable);

        // Row 8 is fully passable, so the gap at (7, 7) connects through it to the open columns on
        // both sides, including x 11, where the returned cell lies.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Passable);

        return retVal;
    }
}
