/*
 * Builds one fixed, hand-placed layout on a 15 by 13 grid instead of producing a varied one. The
 * constructor sets the block counts, and Generate fills the level in a single pass. Generate runs
 * the base generation, resets the grid, writes a flag to each of the 195 cells row by row from y 0
 * to y 12, and returns the cell (7,12). The layout is mirror-symmetric about column x = 7. It is a
 * ring of Destructible cells around a Passable interior, joined by a one-cell-wide Passable lane
 * to a Passable strip at y 11 to 12. Flyable cells surround it all.
 */
using UnityEngine;

/// <summary>
/// Only the constructor and Generate are overridden, so all grid state lives in the inherited
/// fields that these members set and read.
/// </summary>
public class SolitudeSetPieceGenerator : GeneratorBase {

    /// <summary>
    /// The dimensions are fixed in the constructor because Generate writes hard-coded coordinates.
    /// Those coordinates fill x 0 to 14 and y 0 to 12 exactly, so changing either count without
    /// rewriting the table below leaves cells unset or writes out of range.
    /// </summary>
    public SolitudeSetPieceGenerator ()
    {
        // Fifteen columns, indexed x 0 to 14; column 7 is the mirror axis of the layout.
        xBlocks = 15;
        // Thirteen rows, indexed y 0 to 12, matching the highest y written in Generate.
        yBlocks = 13;
    }

    /// <summary>
    /// Ignores any randomness and returns the same layout and the same position on every call. The
    /// returned GridPos is a Passable cell inside the lower-left-origin strip at y 12, reached from
    /// the enclosed interior through the lane at x = 7.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base generation runs first with the parameter, but every call below uses the
        // inherited gridLevel field. That field must refer to the level being built when this line
        // returns, or the writes below fail.
        GridPos GenPos = base.Generate(_gridLevel);
        // The position from the base call is replaced by this fixed cell, so the base call is kept
        // only for what it does to shared state. (7,12) lies on the mirror axis in the Passable
        // strip written at the end.
        GenPos = new GridPos(7,12);
        // The reset happens after the base call and before any flag is written, so whatever the
        // base generation left in the grid is cleared before the fixed layout goes in.
        gridLevel.ResetGrid();
        // Row y 0 is the outer edge of the ring. Five Flyable cells, x 0 to 4, are followed by
        // five Destructible cells, x 5 to 9, and then five Flyable cells, x 10 to 14. All fifteen
        // cells are written in x order, as in every row below.
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,0), GridFlags.Flyable);
        // Row y 1 narrows the ring to pairs of Destructible cells, at x 4 to 5 and x 9 to 10.
        // Between them, x 6 to 8 is the first Passable opening of the interior.
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,1), GridFlags.Flyable);
        // Row y 2 widens the interior to x 5 to 9. The Destructible walls step outward to x 3 to 4
        // and x 10 to 11, giving the ring its rounded outline.
        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,2), GridFlags.Flyable);
        // Rows y 3 to 5 are identical and form the widest part. A single Destructible cell at x 3
        // and another at x 11 fence the seven Passable cells x 4 to 10. These three rows hold 21
        // of the interior's Passable cells.
        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,5), GridFlags.Flyable);
        // Row y 6 repeats row y 2, so the ring is symmetric about y 4 as well as about x 7.
        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,6), GridFlags.Flyable);
        // Row y 7 repeats row y 1, closing the ring down to the three Passable cells x 6 to 8.
        gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,7), GridFlags.Flyable);
        // Row y 8 mirrors row y 0 except at its centre. Destructible cells sit at x 5 to 6 and x 8
        // to 9 instead of a solid run of five, which leaves one gap in the ring.
        gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
        // This cell is the only non-Destructible cell in the ring's closing row. It is the single
        // Passable link between the interior and the lane above it. Making it Destructible or
        // Flyable seals the interior off from the returned position for anything limited to
        // Passable cells.
        gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,8), GridFlags.Flyable);
        // Rows y 9 and y 10 are all Flyable except x 7. That makes a Passable lane one cell wide
        // and two cells long, running from the gap at (7,8) to row y 11.
        gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,10), GridFlags.Flyable);
        // Row y 11 widens the lane to three Passable cells, x 6 to 8, before the wider strip in
        // the last row.
        gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,11), GridFlags.Flyable);
        // Row y 12 is the last row the grid allows, with five Passable cells at x 5 to 9. The
        // result is a funnel that narrows 5, 3, 1, 1, 1 from y 12 down to the gap at y 8.
        gridLevel.SetGridFlags(new GridPos(0,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,12), GridFlags.Passable);
        // This is the same cell that Generate returns. It is written Passable here, so the
        // returned position always lies on a Passable cell of this layout.
        gridLevel.SetGridFlags(new GridPos(7,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,12), GridFlags.Flyable);

        // The value returned is the fixed (7,12), not the position produced by base.Generate.
        return GenPos;
    }
}
