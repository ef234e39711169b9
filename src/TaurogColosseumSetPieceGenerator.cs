/// <summary>
/// Fills a fixed 15 by 15 layout instead of a random one and hands back the cell where the layout
/// is entered. Generate resets the grid and then writes flags to every one of the 225 cells, one
/// row at a time from the second coordinate 0 to 14. The result is a Flyable border, then a ring of
/// Destructible cells, and inside that a Passable area of 72 cells. The layout is mirror-symmetric
/// about column 7. A single Passable corridor at column 7 runs from the top edge at (7,0) into the
/// Passable area, and that corridor start is what Generate returns.
/// </summary>
public class TaurogColosseumSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Sets the block size to 15 by 15 to match the coordinate range 0 to 14 written in Generate;
    /// changing either number without rewriting the layout leaves cells unset or written outside
    /// the stated size.
    /// </summary>
    public TaurogColosseumSetPieceGenerator()
    {
        // Matches the first coordinate of every GridPos in Generate, which runs 0 to 14.
        xBlocks = 15;
        // Matches the second coordinate, which also runs 0 to 14, so the layout is square.
        yBlocks = 15;
    }

    /// <summary>
    /// The layout takes no input beyond the level, so every call produces the same cells: 114
    /// Flyable, 39 Destructible and 72 Passable. The returned position never varies.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call runs first and is given the level, while every later step writes through
        // the gridLevel member rather than the _gridLevel parameter. The layout therefore depends
        // on that member already referring to the level being filled by the time this line
        // returns.
        GridPos gridPos = base.Generate(_gridLevel);
        // The result is replaced by (7,0), the top end of the column 7 corridor. Among the cells
        // on any edge of the grid, this is the only Passable one, since every other edge cell is
        // Flyable.
        gridPos = new GridPos(7, 0);
        // Clears whatever the grid held before the fixed writes begin. Each of the 225 cells below
        // is then written exactly once, so no cell is left with a value from an earlier
        // generation.
        gridLevel.ResetGrid();
        // Rows 0 and 1 are identical: fourteen Flyable cells with one Passable cell at column 7
        // splitting them seven on each side.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
        // Column 7 is Passable in rows 0 through 11. In rows 0, 1 and 2 it is the only Passable
        // cell, forming a one-cell-wide corridor from the top edge into the Passable area that
        // starts in row 3.
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Flyable);
        // Row 2 is the top of the Destructible ring: Flyable at columns 0-3 and 11-14,
        // Destructible at 4-6 and 8-10. The corridor cell at column 7 is the only gap in the ring.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        // Had this cell been Destructible like its neighbours, no Passable cell would touch the
        // grid edge, and the returned (7,0) would lead only to Flyable and Destructible cells.
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 2), GridFlags.Flyable);
        // Row 3 narrows the ring: Destructible at columns 3-4 and their mirror columns 10-11, with
        // Passable at 5-9. For example, the mirror of column 3 is 14 - 3 = 11.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        // The Destructible pairs step one column outward per row across rows 2 to 5 (starting
        // columns 4, 3, 2, then 2 alone). This cuts the ring's corners diagonally while keeping
        // every Passable cell's eight neighbours either Passable or Destructible.
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        // The five Passable cells at columns 5-9 sit directly below the corridor cell (7,2). They
        // are how the corridor joins the wider area that grows beneath it.
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 3), GridFlags.Flyable);
        // Row 4 widens the Passable span to columns 4-10, seven cells. Destructible pairs sit at
        // 2-3 and 11-12, and two Flyable cells remain on each side.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Flyable);
        // Rows 5 through 9 share one pattern: Flyable at columns 0-1 and 13-14, a single
        // Destructible cell at 2 and at 12, and Passable at 3-11. That gives nine Passable cells
        // per row, 45 in total, which is the widest part of the area.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Flyable);
        // Row 6 repeats the row 5 pattern exactly; the Destructible side walls are one cell thick
        // at columns 2 and 12.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Flyable);
        // Row 7 is the middle of the Passable rows 3 to 11 and repeats the same pattern, so the
        // area is also symmetric top to bottom apart from the corridor above it.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Flyable);
        // Row 8 repeats the pattern of rows 5 to 9 unchanged.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Flyable);
        // Row 9 is the last row of the full-width Passable span at columns 3-11. The ring then
        // steps back inward.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Flyable);
        // Row 10 mirrors row 4: Destructible at 2-3 and 11-12 with Passable at 4-10. The inward
        // step keeps (3,10) and (11,10) Destructible, so the Passable cells of row 9 are still
        // enclosed diagonally.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Flyable);
        // Row 11 mirrors row 3: Flyable at 0-2 and 12-14, Destructible at 3-4 and 10-11, Passable
        // at 5-9. These are the last Passable cells in the layout.
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Flyable);
        // Row 12 closes the ring with seven Destructible cells at columns 4-10, column 7 included.
        // Unlike row 2, it has no corridor, so the Passable area has no second opening at the
        // bottom.
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Flyable);
        // Every cell below a Passable cell of row 11 is written here as Destructible, which is
        // what seals the bottom.
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Flyable);
        // Rows 13 and 14 are entirely Flyable, fifteen cells each. The Flyable margin below the
        // ring is two rows deep, the same depth as rows 0 and 1 above it.
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 13), GridFlags.Flyable);
        // The last row completes the 225 writes. Flyable now totals 114 cells: 14 in each of rows
        // 0 and 1, then 8, 6, 4, five rows of 4, then 4, 6, 8, and 15 in each of the final two
        // rows.
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 14), GridFlags.Flyable);
        // The same (7,0) is returned on every call. Moving the corridor means changing both this
        // value and the Passable cells in column 7 of rows 0 to 2.
        return gridPos;
    }
}
