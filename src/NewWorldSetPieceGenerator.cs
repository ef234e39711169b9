/// <summary>
/// Stamps a fixed 15 by 15 layout onto the level and returns (2, 4) as the start position. Generate
/// calls the base with the level, drops the position it returns, resets the inherited gridLevel and
/// then writes one flag value to each of the 225 cells, row by row, with the second coordinate as
/// the row. The result holds 57 Passable cells in nine groups that share no side with one another,
/// plus three Destructible and DestructOnEnter cells. Every other cell is Flyable, including a
/// border two cells thick on every side.
/// </summary>
public class NewWorldSetPieceGenerator : GeneratorBase
{
    public NewWorldSetPieceGenerator()
    {
        // Both sizes must match the span of the cell list below, whose coordinates run 0 to 14, or
        // cells will be left unset or written past the stated size.
        xBlocks = 15;
        yBlocks = 15;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The returned position is replaced two lines down. After this call every write goes
        // through the inherited gridLevel, not through the _gridLevel parameter.
        GridPos start = base.Generate(_gridLevel);

        // (2, 4) is set Passable in row 4 below and belongs to a five-cell group: (2, 4), (3, 4),
        // (2, 5), (3, 5) and (2, 6). Every side neighbour of that group is Flyable, so no chain of
        // side-sharing Passable cells leads from the start to any other group.
        start = new GridPos(2, 4);

        // The reset comes before all 225 writes, so the layout is the last thing written to the
        // grid in this method; moving the reset later would let it act on the finished layout.
        gridLevel.ResetGrid();
        // Rows 0, 1, 13 and 14 are all Flyable, and so are columns 0, 1, 13 and 14 in every row,
        // so every Passable cell lies within columns 2 to 12 and rows 2 to 12.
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
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
        // (6, 2) to (8, 4) form a 3 by 3 Passable block. Flyable row 5 cells (6, 5) to (8, 5) cut
        // it off from the large group below, and Flyable cells in columns 5 and 9 close its sides.
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
        // (11, 2), (12, 2), (11, 3), (12, 3) and the tail (12, 4) make a five-cell group. The
        // cells around the tail, (11, 4), (13, 4) and (12, 5), are Flyable.
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        // This is the start cell. Its right neighbour (3, 4) is Passable, while (1, 4), (2, 3),
        // (3, 3) and (4, 4) are Flyable.
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
        // (11, 5) is a single Passable cell: (10, 5), (12, 5), (11, 4) and (11, 6) around it are
        // all Flyable.
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        // (2, 6) is the lowest cell of the start group; (1, 6), (3, 6) and (2, 7) below it are
        // Flyable.
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        // (6, 6) to (8, 6) open the largest group, 25 Passable cells spread over rows 6 to 10
        // around the three DestructOnEnter cells in row 8.
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
        // (10, 6) joins the large group only through (10, 7) below it, because (9, 6), (11, 6) and
        // (10, 5) are Flyable.
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
        // Row 7 is Passable from 5 to 10, plus a lone (3,7). Its four side neighbours (3,6), (2,7),
        // (4,7) and (3,8) are all Flyable.
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Flyable);
        // (5, 7) to (10, 7) join the row 6 cells of the large group. From here the group leads
        // down into row 8 through (5, 8), (9, 8) and (10, 8), and onto the DestructOnEnter cells
        // at (6, 8) to (8, 8).
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        // (4, 8) hangs off the large group through (5, 8) only; (4, 7), (3, 8) and (4, 9) are
        // Flyable.
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        // (6, 8) to (8, 8) are the only cells in the layout that carry Destructible and
        // DestructOnEnter. Each is ringed by Passable cells: row 7 above, row 9 below, (5, 8) on
        // the left and (9, 8) on the right.
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible | GridFlags.DestructOnEnter);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible | GridFlags.DestructOnEnter);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible | GridFlags.DestructOnEnter);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
        // (5, 9) to (11, 9) is the widest Passable run in the layout. Its right end (11, 9) has
        // (11, 8), (12, 9) and (11, 10) all Flyable around it.
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Flyable);
        // (4, 10) is the third single Passable cell. (4, 9), (3, 10), (5, 10) and (4, 11) are
        // Flyable, so it shares only corners with Passable cells, namely (5, 9) and (3, 11).
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        // (6, 10) to (9, 10) hang below row 9 and end the large group; row 11 beneath them is
        // Flyable from column 4 to 10.
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        // (12, 10) is the top tail of a five-cell group that (11, 11), (12, 11), (11, 12) and (12,
        // 12) complete. The Flyable (12, 9) above it keeps it apart from row 9.
        gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Flyable);
        // (2, 11), (3, 11), (2, 12), (3, 12) and (4, 12) make the last five-cell group. It is
        // closed off by Flyable cells, among them (4, 11), (5, 12), row 10 above and row 13 below.
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Flyable);
        // Rows 13 and 14 repeat the all-Flyable pattern of rows 0 and 1 and close the two-cell
        // border at the bottom.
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
        // The fixed start is returned whatever base.Generate returned.
        return start;
    }
}
