/// <summary>
/// Builds one fixed 20 by 20 layout. Generate runs the base generation and calls ResetGrid, then
/// makes exactly one SetGridFlags call for every cell from (0, 0) to (19, 19). It marks 98 cells
/// Destructible and the other 302 Passable, and hands back the position the base call returned.
/// Below, (x, y) names GridPos's first and second arguments; the calls go row by row, with y in the
/// outer order and x rising inside each row. The destructible cells form two separate shapes, one
/// in x 3 to 8 and one in x 11 to 17, and the whole pattern mirrors top to bottom about the line
/// between rows 9 and 10. The constructor's sizes match the coordinate range the layout writes, so
/// the two must change together.
/// </summary>
public class E3SetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Sets the two inherited size fields to 20 each, which is the same 20 by 20 area (400 cells)
    /// that the hard-coded calls in Generate cover; nothing else is set up here.
    /// </summary>
    public E3SetPieceGenerator()
    {
        // xBlocks pairs with the first GridPos coordinate, which runs 0 to 19 in Generate.
        // Generate never reads this field: if it were changed to, say, 16, the calls would still
        // address x 16 to 19, so the layout would have to be rewritten by hand to match.
        this.xBlocks = 20;
        // yBlocks pairs with the second GridPos coordinate, also 0 to 19 in Generate, and the same
        // rule holds: the field and the rows written below must be kept in step by hand.
        this.yBlocks = 20;
        
    }
    /// <summary>
    /// The result is the GridPos from base.Generate, passed back unchanged; the real work is the
    /// side effect on the inherited gridLevel field. The argument _gridLevel goes only to the base
    /// call, and every later call goes through this.gridLevel, so that field must refer to the
    /// level being built once the base call returns. If it is null, the ResetGrid call throws a
    /// NullReferenceException before any cell is written.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call runs first, and its result is held in lGridPos until the end; no later
        // statement touches that local. Nothing here checks which flag the cell at that position
        // receives from the layout below, so it may land on a Destructible cell.
        GridPos lGridPos = base.Generate(_gridLevel);
        // ResetGrid is called after the base call and before the first SetGridFlags, so the grid
        // state the base call left passes through ResetGrid before the layout goes on top. Moving
        // this call after the writes would apply it to the finished pattern instead.
        this.gridLevel.ResetGrid();
        // Rows 0 to 2 are fully Passable, 60 cells, forming the top strip of the margin around
        // both shapes. Rows 17 to 19 do the same at the bottom, so no Destructible cell lies in
        // the first three or last three rows.
        this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 0), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 0), GridFlags.Passable);
        // Every row block has the same form: twenty calls with x rising from 0 to 19 and y fixed.
        // A cell is found by its y block and then its x, and since each coordinate gets exactly
        // one call, reordering these calls would not change which flag any cell receives.
        this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 2), GridFlags.Passable);
        // Both shapes start in row 3. x 3 to 8 is the top bar of the left shape (six cells), and x
        // 13 to 15 is the narrow top of the right shape (three cells), nine Destructible cells in
        // all. Row 16 repeats this row exactly.
        this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        // Column 3 is the leftmost Destructible column anywhere in the layout, and it stays
        // Destructible from row 3 to row 16. x 0 to 2 are Passable in every row, which leaves a
        // three-cell strip down the left edge.
        this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        // x 9 and 10 are Passable here and in every other row, keeping a corridor at least two
        // cells wide between the left shape (never past x 8) and the right shape (never before x
        // 11). On this row the gap is wider, x 9 to 12.
        this.gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);
        // The right shape's top row spans x 13 to 15, one cell narrower on each side than row 4
        // below it (x 12 to 16).
        this.gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(14, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 3), GridFlags.Destructible);
        // x 16 to 19 are Passable here. x 18 and 19 are never Destructible in any row, giving a
        // two-cell margin on the right against three on the left.
        this.gridLevel.SetGridFlags(new GridPos(16, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 3), GridFlags.Passable);
        // In row 4 the left shape again spans x 3 to 8, and the right shape reaches its widest
        // extent, x 12 to 16 (five cells), for 11 Destructible cells. Row 15 mirrors this row.
        this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        // Repeating x 3 to 8 from row 3 makes the left shape's top bar two cells thick, just as
        // rows 15 and 16 form its bottom bar.
        this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        // Here the corridor between the shapes narrows to x 9 to 11, because the right shape
        // widens to start at x 12.
        this.gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 4), GridFlags.Passable);
        // From row 5 to row 8 the left shape shrinks to a two-cell spine at x 3 and 4. The same
        // spine-only rows recur at 11 to 14, with the wider rows 9 and 10 between the two groups.
        this.gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
        // (5, 5) through (10, 5) are Passable. This run joins the hollow beside the left shape's
        // spine to the corridor at x 9 and 10, so the hollow is not closed off.
        this.gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        // Row 5 of the right shape splits into two runs, x 11 to 13 and x 15 to 17, with x 14 left
        // Passable between them; row 14 repeats the split.
        this.gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Destructible);
        // (14, 5) is Passable but has Destructible cells on its left (13, 5), right (15, 5) and
        // top (14, 4). Its only Passable neighbour is (14, 6) below, so making (14, 6)
        // Destructible would close this cell off.
        this.gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 5), GridFlags.Passable);
        // Row 6 has six Destructible cells: the spine at x 3 and 4, and two pairs on the right, x
        // 11 to 12 and x 16 to 17. Row 13 is identical.
        this.gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible);
        // x 13 to 15 here link (14, 5) above to row 7, whose Passable run from x 5 to x 15 reaches
        // the corridor. That keeps the hollow inside the right shape open to the rest of the grid.
        this.gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 6), GridFlags.Passable);
        // Rows 7 and 8 are the thinnest rows of the pattern, four Destructible cells each: x 3 to
        // 4 on the left and x 16 to 17 on the right, with one unbroken Passable run from x 5 to x
        // 15 between them. Rows 12 and 11 mirror them.
        this.gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 7), GridFlags.Passable);
        // x 16 and 17 are both Destructible in rows 5 to 8 and 11 to 14. In rows 9 and 10 the
        // right shape steps in to x 14 to 16 instead, so (17, 9) and (17, 10) are Passable.
        this.gridLevel.SetGridFlags(new GridPos(16, 7), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 7), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 7), GridFlags.Passable);
        // Row 8 is the last row of the upper half and equals row 7. Under the mirror rule it pairs
        // with row 11 (8 + 11 = 19).
        this.gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 8), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 8), GridFlags.Passable);
        // Rows 9 and 10 are the middle pair, which the mirror maps onto each other (row y pairs
        // with row 19 - y), so they are identical. The left shape puts out a middle arm to x 6 (x
        // 3 to 6), and the right shape moves in to x 14 to 16, for seven Destructible cells per
        // row.
        this.gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        // The middle arm stops at x 6, two cells short of the x 8 reached by the top and bottom
        // bars, so x 7 to 13 are Passable on these two rows.
        this.gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Passable);
        // Here the right shape is three cells wide, x 14 to 16, and leaves x 17 Passable, so the
        // Passable run on the right of these rows is x 17 to 19.
        this.gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 9), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 9), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 9), GridFlags.Passable);
        // Row 10 repeats row 9 cell for cell and begins the lower half. To keep the pattern
        // symmetric, any edit to row y must be matched in row 19 - y; for example, (5, 3) pairs
        // with (5, 16) and (14, 5) with (14, 14).
        this.gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 10), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 10), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 10), GridFlags.Passable);
        // Rows 11 and 12 mirror rows 8 and 7: the spine at x 3 to 4, the right edge at x 16 to 17,
        // and x 5 to 15 Passable between them.
        this.gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 11), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 11), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 11), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 12), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 12), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 12), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 12), GridFlags.Passable);
        // Row 13 mirrors row 6: the inner pair x 11 to 12 returns on the right, and x 13 to 15
        // lead down to (14, 14).
        this.gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 13), GridFlags.Passable);
        // (11, 13) and (12, 13) mirror (11, 6) and (12, 6), the inner pair on the left side of the
        // right shape.
        this.gridLevel.SetGridFlags(new GridPos(11, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(12, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 13), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 13), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 13), GridFlags.Passable);
        // Row 14 mirrors row 5: the spine on the left and the right shape split into x 11 to 13
        // and x 15 to 17.
        this.gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(12, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(13, 14), GridFlags.Destructible);
        // (14, 14) mirrors (14, 5). It has Destructible cells to the left, right and below, and
        // its only Passable neighbour is (14, 13) above.
        this.gridLevel.SetGridFlags(new GridPos(14, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 14), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(18, 14), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 14), GridFlags.Passable);
        // Row 15 mirrors row 4: the left shape's bottom bar, x 3 to 8, begins here, with 11
        // Destructible cells in the row.
        this.gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(9, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 15), GridFlags.Passable);
        // x 12 to 16 is the right shape's widest row, five cells, matching row 4; on this row the
        // corridor is x 9 to 11.
        this.gridLevel.SetGridFlags(new GridPos(12, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(13, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(14, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 15), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(17, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 15), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 15), GridFlags.Passable);
        // Row 16 mirrors row 3 and is the last row with any Destructible cell; it completes the
        // left shape's two-row bottom bar.
        this.gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(9, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 16), GridFlags.Passable);
        // x 13 to 15 close the right shape at the bottom, matching row 3; every cell written after
        // this one is Passable.
        this.gridLevel.SetGridFlags(new GridPos(13, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(14, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(15, 16), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(16, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 16), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 16), GridFlags.Passable);
        // Rows 17 to 19 are fully Passable, 60 cells. They form the bottom margin, matching rows 0
        // to 2 at the top.
        this.gridLevel.SetGridFlags(new GridPos(0, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 17), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(0, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 18), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 18), GridFlags.Passable);
        // Row 19 is the last block. With (19, 19), every coordinate from 0 to 19 on both axes has
        // received exactly one call, 400 in all.
        this.gridLevel.SetGridFlags(new GridPos(0, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(1, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(9, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(10, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(11, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(12, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(13, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(14, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(15, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(16, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(17, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(18, 19), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(19, 19), GridFlags.Passable);
        // The base result is returned, not a position computed from this layout. Every Passable
        // cell in the pattern can be reached from every other by steps between orthogonally
        // adjacent Passable cells, because each hollow inside a shape opens onto the corridor at x
        // 9 and 10, which meets the Passable rows along the top and bottom.
        return lGridPos;
    }
}
