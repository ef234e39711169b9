/*
 * Builds a fixed 17 by 17 layout on a GridLevel and returns the position (6, 2) to the caller.
 * Generate lets the base implementation run first, resets the grid, then assigns one flag to every
 * cell with one SetGridFlags call per cell, walking the second coordinate from 0 to 16 and the
 * first coordinate within it. The result is a one-cell Destructible border around a Passable band,
 * with a walled Destructible enclosure spanning coordinates 4 to 12 that opens through a single
 * Passable cell at (6, 4) and holds eleven Flyable cells. The constructor's 17 by 17 size must
 * match the hardcoded coordinates.
 */
using UnityEngine;

/// <summary>
/// A GeneratorBase whose Generate writes the same flags to the same 289 cells on every call and
/// returns the same position; nothing in the layout depends on the level passed in.
/// </summary>
public class TowerSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Sets the block size before Generate runs; the layout below addresses coordinates 0 to 16 on
    /// both axes, which is exactly 17 cells each way.
    /// </summary>
    public TowerSetPieceGenerator()
    {
        // Changing either size without rewriting the SetGridFlags calls would leave the grid no
        // longer matching the 0 to 16 coordinates written below.
        this.xBlocks = 17;
        this.yBlocks = 17;
    }

    /// <summary>
    /// Returns the fixed position (6, 2); all grid changes are made through the gridLevel member as
    /// a side effect.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base implementation runs first and receives the level; its return value is kept only
        // until the next line replaces it, and the calls below use the gridLevel member rather
        // than the _gridLevel parameter.
        GridPos result = base.Generate(_gridLevel);

        // (6, 2) is set Passable below and lies in the open band between the border and the
        // enclosure; stepping along the second coordinate, (6, 3) is Passable and (6, 4) is the
        // enclosure's opening, so the returned cell sits in a straight line with the way in.
        result = new GridPos(6, 2);

        // Runs before any flag is set, so the layout starts from the reset grid; the 289 calls
        // that follow cover every cell from (0, 0) to (16, 16) once each.
        gridLevel.ResetGrid();
        // Second coordinate 0: all 17 cells are Destructible, one edge of the border that also
        // runs along first coordinates 0 and 16 and across second coordinate 16.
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
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 0), GridFlags.Destructible);
        // Second coordinates 1 to 3 share one pattern, Destructible at 0 and 16 and Passable from
        // 1 to 15, giving an open band three cells deep before the enclosure starts.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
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
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 3), GridFlags.Destructible);
        // Second coordinate 4 is the enclosure's near wall: Destructible at 5 and from 7 to 11,
        // Passable at 1 to 4, 6 and 12 to 15.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        // The corner (4, 4) stays Passable, as do (12, 4), (4, 12) and (12, 12), so the enclosure
        // walls meet at these corners only diagonally.
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
        // (6, 4) is the only Passable cell in the enclosure's outer ring apart from those diagonal
        // corners; moving it without moving the returned (6, 2) breaks the straight line between
        // them.
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 4), GridFlags.Destructible);
        // Second coordinate 5: the side walls are two cells thick here, at 4 and 5 and at 11 and
        // 12; the same doubling repeats on 7, 9 and 11, while 6, 8 and 10 keep only the outer
        // cells 4 and 12.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        // (9, 5) and (10, 5) are the first of eleven Flyable cells, all inside the enclosure
        // within second coordinates 5 to 9 and first coordinates 7 to 10.
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 5), GridFlags.Destructible);
        // Second coordinate 6: only 4 and 12 are Destructible inside the border band, with
        // Passable cells at 5, 6, 10 and 11 on either side of the Flyable run.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        // Flyable from 7 to 9 on this row; the same three-wide run appears again on second
        // coordinate 9.
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 6), GridFlags.Destructible);
        // Second coordinate 7: only (7, 7) is Flyable here; 6 and 8 to 10 are Passable between the
        // doubled side walls.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 7), GridFlags.Destructible);
        // Second coordinate 8: Flyable at 7 and 9 with (8, 8) Passable between them, and Passable
        // 5, 6, 10 and 11 next to the single-thickness walls at 4 and 12.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 8), GridFlags.Destructible);
        // Second coordinate 9 is the last row with Flyable cells; counted per row on second
        // coordinates 5 to 9 they number 2, 3, 1, 2 and 3, totalling 11.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 9), GridFlags.Destructible);
        // Second coordinate 10: the interior is Passable from 5 to 11, the only row inside the
        // enclosure with no Destructible or Flyable cell between the outer side walls at 4 and 12.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 10), GridFlags.Destructible);
        // Second coordinate 11: besides the doubled side walls, (7, 11) and (9, 11) are
        // Destructible, leaving Passable cells at 6, 8 and 10.
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        // (7, 11) and (9, 11) are the only Destructible cells inside the enclosure that are not
        // part of its walls.
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 11), GridFlags.Destructible);
        // Second coordinate 12 is the far wall: Destructible from 5 to 11 with no gap, unlike the
        // near wall with its opening at (6, 4).
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 12), GridFlags.Destructible);
        // Second coordinates 13 to 15 repeat the open band of 1 to 3: Passable from 1 to 15 inside
        // the border.
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 15), GridFlags.Destructible);
        // Second coordinate 16 closes the border with 17 Destructible cells, so all four edges of
        // the 17 by 17 grid are Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 16), GridFlags.Destructible);

        // Returns (6, 2) whatever the base call produced.
        return result;
    }
}
