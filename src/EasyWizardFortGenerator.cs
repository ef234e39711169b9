/*
 * Builds one fixed 20 by 20 level by hand. The constructor sets the inherited block counts. The
 * Generate override runs the base generator, resets the grid, then gives each cell one flag value
 * (Flyable, Passable or Destructible) through its own SetGridFlags call, and returns (19, 11) as
 * the start position. The shown code has no loop and no randomness, so the layout lives entirely
 * in those individual calls. Rows 0 to 10 hold a ring of Flyable cells around a block of Passable
 * and Destructible cells, and rows 11 to 19 contain no Flyable cell at all.
 */
using UnityEngine;

/// <summary>
/// Subclass of GeneratorBase whose whole layout is hard-coded. The only settings it changes outside
/// Generate are the two inherited block counts.
/// </summary>
public class EasyWizardFortGenerator : GeneratorBase
{
    /// <summary>
    /// Sets the inherited grid size to 20 by 20. The layout in Generate addresses exactly
    /// coordinates 0 to 19 on both axes, so these numbers and the layout have to change together. A
    /// larger size would leave cells without a SetGridFlags call; a smaller one would leave calls
    /// addressing cells beyond the new edge.
    /// </summary>
    public EasyWizardFortGenerator()
    {
        // 20 × 20 gives 400 cells, and Generate issues exactly 400 SetGridFlags calls, one for
        // every coordinate pair from (0, 0) to (19, 19).
        xBlocks = 20;
        yBlocks = 20;
    }
    /// <summary>
    /// Fills the grid and returns the start cell, in a fixed order: base.Generate, then the start
    /// position, then ResetGrid, then the per-cell calls. The cell calls go through the inherited
    /// gridLevel field rather than the _gridLevel parameter, so they act on whatever that field
    /// holds once base.Generate has returned.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The shared base generation runs before anything in this method touches gridLevel.
        GridPos startPos = base.Generate(_gridLevel);

        // The start is fixed at first coordinate 19, second coordinate 11, the last column of row
        // 11. The call for that cell below sets it Passable, and row 11 stays Passable from column
        // 12 to 19, so the start sits at the end of a run of eight Passable cells.
        startPos = new GridPos(19, 11);

        // The reset runs before any cell is assigned, so each later call is applied on top of the
        // reset grid. Because the calls below cover all 400 cells once each, every cell receives
        // an explicit flag after the reset.
        gridLevel.ResetGrid();
        // Calls are grouped by row. The second GridPos coordinate is the row and stays fixed for
        // 20 calls, while the first coordinate counts from 0 to 19. Row 0 is Flyable across its
        // whole width and forms one side of the Flyable ring.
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
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(17, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(18, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(19, 0), GridFlags.Flyable);
        // Rows 1 to 9 each begin and end with a Flyable cell at columns 0 and 19, forming the two
        // sides of the ring. Inside those sides, row 1 has Destructible groups at columns 1–2,
        // 8–11 and 17–18, separated by Passable runs at 3–7 and 12–16.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        // The four Destructible cells at columns 8 to 11 sit directly over the two-column corridor
        // at 9–10 that opens up in the rows that follow.
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 1), GridFlags.Flyable);
        // Row 2 is Passable from column 2 to 17, bounded by single Destructible cells at columns 1
        // and 18. Its columns 9 and 10 are where the interior corridor begins.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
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
        gridLevel.SetGridFlags(new GridPos(16, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 2), GridFlags.Flyable);
        // Rows 3 and 4 are Passable across the whole interior, columns 1 to 18. They are the
        // widest open rows inside the ring and join the column 1 passage on the left to the column
        // 9–10 corridor.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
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
        gridLevel.SetGridFlags(new GridPos(16, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 3), GridFlags.Flyable);
        // Identical to row 3, so the fully Passable interior band is two rows deep.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 4), GridFlags.Flyable);
        // Rows 5 and 6 are identical. Destructible pairs at columns 7–8 and 11–12 frame a Passable
        // corridor at 9–10, with Passable stretches at 1–6 and 13–18 on either side.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        // Together with the matching pair in row 6, this gives a 2 by 2 Destructible block on the
        // left of the corridor; columns 11–12 form the same block on the right.
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 5), GridFlags.Flyable);
        // Repeats row 5 cell for cell.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 6), GridFlags.Flyable);
        // Rows 7 and 8 are identical: Destructible from column 3 to 8 and from 11 to 18. Only
        // columns 1–2 and the 9–10 corridor stay Passable.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 7), GridFlags.Flyable);
        // Same as row 7. Columns 9 and 10 therefore stay Passable without a break from row 2
        // through row 8.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 8), GridFlags.Flyable);
        // Row 9 is Destructible from column 2 to 18 and closes off the interior block. Column 1 is
        // its only Passable interior cell, so the 9–10 corridor ends against Destructible cells in
        // this row.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 9), GridFlags.Flyable);
        // Row 10 closes the Flyable ring, but three cells break it: columns 1, 9 and 10 are
        // Passable. Counting Flyable cells gives 20 in row 0, 2 in each of rows 1–9 and 17 here,
        // 55 in total, and no later row adds any.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
        // Gap in the ring at (1, 10). Column 1 stays Passable from row 9 back to row 3, so this
        // gap reaches the open rows 3–4 through Passable cells only. The other gap cannot do that
        // directly.
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Flyable);
        // Gap at columns 9 and 10, in line with the interior corridor. The cells next to it in row
        // 9, (9, 9) and (10, 9), are Destructible, so a single Destructible cell separates this
        // gap from the corridor in rows 2–8.
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(17, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(18, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(19, 10), GridFlags.Flyable);
        // Rows 11 to 19 hold only Passable and Destructible cells. Row 11 is Passable except for
        // Destructible cells at columns 8 and 11, which flank columns 9–10 running on from the row
        // 10 gap.
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Destructible);
        // A chain of side-by-side Passable cells from the start to the interior runs as follows.
        // Go along row 11 from column 19 to 12, then through (12, 12) to (12, 13). Follow row 13
        // to (4, 13), then go through (4, 12) to (4, 11), along to (1, 11), then (1, 10), and up
        // column 1 to row 3. Changing the flag of any cell on it changes this link.
        gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 11), GridFlags.Passable);
        // The start cell chosen above. Its neighbours are (18, 11) Passable, (19, 10) Flyable and
        // (19, 12) Destructible. Changing its flag or the start position without the other
        // separates the two.
        gridLevel.SetGridFlags(new GridPos(19, 11), GridFlags.Passable);
        // Row 12 repeats the Destructible cells at columns 8 and 11 from row 11, forming two 1 by
        // 2 columns beside the 9–10 passage. It also adds a Destructible pair at 18–19 on the edge
        // next to the start cell.
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 12), GridFlags.Passable);
        // With (18, 13) and (19, 13), this pair forms a 2 by 2 Destructible block adjoining the
        // start cell at (19, 12).
        gridLevel.SetGridFlags(new GridPos(18, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 12), GridFlags.Destructible);
        // Row 13 is Passable from column 4 to 15, with Destructible cells at 2–3, 16 and 18–19.
        // Column 17 stays Passable between the last two.
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Destructible);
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
        // This single Destructible cell sits next to the middle of the three-cell Destructible run
        // in row 14 at columns 15–17.
        gridLevel.SetGridFlags(new GridPos(16, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 13), GridFlags.Destructible);
        // Row 14 extends the column 2–3 pair from row 13 into a 2 by 2 block. It adds the run at
        // 15–17 and makes columns 18–19 Passable again on the edge.
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Destructible);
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
        gridLevel.SetGridFlags(new GridPos(15, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 14), GridFlags.Passable);
        // Row 15 widens the left Destructible cluster to columns 1–3 and keeps columns 15–16
        // Destructible next to the row 14 run. Everything else is Passable, including the whole
        // end at columns 17–19.
        gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Destructible);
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
        gridLevel.SetGridFlags(new GridPos(15, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 15), GridFlags.Passable);
        // Row 16 is mostly Passable, with a single Destructible cell at column 2 and a pair at
        // 7–8. Column 2 is Destructible in every row from 13 to 16.
        gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 16), GridFlags.Passable);
        // Row 17 has Destructible cells at columns 7–9, next to the row 16 pair, and one at column
        // 19. (9, 17) is the only non-Passable cell in column 9 from row 10 to 19, while column 10
        // stays Passable in all of those rows.
        gridLevel.SetGridFlags(new GridPos(0, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19, 17), GridFlags.Destructible);
        // Row 18 is Passable from column 0 to 17 and Destructible at 18–19.
        gridLevel.SetGridFlags(new GridPos(0, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18, 18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 18), GridFlags.Destructible);
        // Row 19 is the last row. It is Passable from column 0 to 16 and Destructible at 17–19.
        // Together with (19, 17) and row 18's pair, this makes a six-cell Destructible cluster in
        // the corner at the highest column and row.
        gridLevel.SetGridFlags(new GridPos(0, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16, 19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17, 19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18, 19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19, 19), GridFlags.Destructible);
        // Returns the start cell fixed at the top of the method. The layout is not part of the
        // return value; it exists only through the SetGridFlags calls made on gridLevel.
        return startPos;
    }
}
