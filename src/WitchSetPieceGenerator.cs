/// <summary>
/// Lays out one fixed 16 by 16 map. The constructor sets the inherited xBlocks and yBlocks to 16.
/// Generate calls the base step, resets the grid, then gives each of the 256 cells from (0,0) to
/// (15,15) one GridFlags value. It goes through rows in increasing y and, within a row, in
/// increasing x. The result is a Flyable strip at x 0 to 3, a Destructible frame around the rest,
/// and a winding Passable path inside that frame. Generate returns (0,5), the cell where that path
/// meets the x = 0 edge.
/// </summary>
public class WitchSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Both sizes are 16 to match the coordinates Generate writes, 0 to 15 on each axis. Generate's
    /// own code uses literal coordinates and never reads xBlocks or yBlocks, so changing these
    /// values alone does not resize the layout it stamps.
    /// </summary>
    public WitchSetPieceGenerator() 
    { 
        xBlocks = 16;
        yBlocks = 16;
    }
    
    /// <summary>
    /// The flags written into the grid are the main effect; the returned GridPos is the start cell.
    /// Whenever this method returns, it returns (0,5), whatever the grid held before.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base step runs before anything else. Every write below goes through the gridLevel
        // member, not the _gridLevel parameter, so those writes land on whatever grid that member
        // refers to when they run.
        GridPos pos = base.Generate(_gridLevel);
        // The start is fixed at x 0, y 5. Row 5 is Passable from x 0 through x 5, and it is the
        // only row where the Passable cells reach past the Flyable strip at x 0 to 3. That puts
        // the returned cell at the open end of the inner path. Moving it to x 0 to 3 on any row
        // other than 4 to 6 would place it on a Flyable cell.
        pos = new GridPos(0, 5);    
        
        // The reset comes before any cell is written, so the per-cell writes below act on the
        // reset grid. Placing it after them would apply the reset to the finished layout instead.
        gridLevel.ResetGrid();
        // Row y = 0 is Flyable at x 0 to 3 and Destructible at x 4 to 15, forming the top of the
        // Destructible frame. Rows 14 and 15 repeat this pattern as the bottom of the frame. x =
        // 15 is Destructible in every row, which closes the right side.
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,0), GridFlags.Destructible);
        // Row 1 opens the inner area. x 5 to 7 are Passable and join two one-cell corridors at x 5
        // and x 7, which the Destructible cells at x 6 keep apart in rows 2 to 5. x 9 to 14 begin
        // a Passable room, and x 8 walls that room off from x 7.
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,1), GridFlags.Destructible);
        // Rows 2 and 3 share one pattern: Passable at x 5, x 7 and x 9 to 14, with Destructible
        // cells at x 4, 6, 8 and 15 between them.
        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,2), GridFlags.Destructible);
        // This is the last row where the room spans x 9 to 14. In row 4, x 9 turns Destructible
        // and the room narrows to x 10 to 14.
        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,3), GridFlags.Destructible);
        // Row 4 is the first row where x 0 to 2 are Passable rather than Flyable, while x 3 stays
        // Flyable. Rows 4 to 6 are the only break in the Flyable strip. (8,4) and (9,4) are both
        // Destructible, so the x 7 corridor stays sealed off from the room on this row too.
        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,4), GridFlags.Destructible);
        // Row 5 holds the start cell. x 0 to 5 are Passable, so (0,5) reaches (5,5) and from there
        // the x 5 corridor going up to row 1. (6,5) is Destructible, so (7,5) cannot be reached
        // along this row. Among x 9 to 14, only x 10 is Passable in rows 5, 6 and 7, which makes
        // it a one-cell neck between the room above and the band that starts in row 8.
        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,5), GridFlags.Destructible);
        // Row 6 closes the start area. x 4 to 6 are Destructible, and (3,6) and the cells below x
        // 0 to 2 are Flyable, so the Passable cells of rows 4 and 6 lead on only through row 5. x
        // 7 and x 10 continue as separate one-cell corridors.
        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,6), GridFlags.Destructible);
        // From this row down to row 15, the Flyable strip at x 0 to 3 is unbroken again. In this
        // row, only x 7 and x 10 are Passable.
        gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,7), GridFlags.Destructible);
        // Row 8 widens the x 10 neck to x 9 to 11. That three-cell Passable band continues down
        // through row 12.
        gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,8), GridFlags.Destructible);
        // The x 7 corridor turns here. x 4 to 7 are Passable while (8,9) is Destructible, so x 7
        // connects west toward x 4 and not east to the band at x 9 to 11.
        gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,9), GridFlags.Destructible);
        // (7,10) is Destructible, which ends the x 7 corridor at row 9. Between x 4 and x 8, only
        // x 4 is Passable on this row, so the path continues downward in that single column.
        gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,10), GridFlags.Destructible);
        // Row 11 is the widest inner row, Passable from x 6 to x 11, and it links the band at x 9
        // to 11 with cells x 6 and x 7. (5,11) is Destructible, so the x 4 column does not reach
        // this row's run directly.
        gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,11), GridFlags.Destructible);
        // (8,12) is Destructible and splits this row's Passable cells into x 6 to 7 and x 9 to 11,
        // while x 4 is still Passable.
        gridLevel.SetGridFlags(new GridPos(0,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,12), GridFlags.Destructible);
        // Row 13 closes the route. x 4 to 7 are Passable and join the foot of the x 4 column to
        // (6,12) and (7,12) above. x 8 to 15 are Destructible and seal the band at x 9 to 11 from
        // below. Following orthogonally adjacent Passable cells, the way from (0,5) runs up x 5,
        // along row 1, down x 7, left on row 9, and down x 4. It then goes right on row 13, up to
        // row 11, across into the band, and up the x 10 neck into the room.
        gridLevel.SetGridFlags(new GridPos(0,13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,13), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,13), GridFlags.Destructible);
        // Rows 14 and 15 repeat row 0: the Flyable strip, then Destructible cells from x 4 to 15.
        // This gives the frame two Destructible rows at the bottom.
        gridLevel.SetGridFlags(new GridPos(0,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,14), GridFlags.Destructible);
        // After this row, all 256 cells of the 16 by 16 area have been set, each exactly once.
        gridLevel.SetGridFlags(new GridPos(0,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,15), GridFlags.Destructible);
        

        // The returned cell is the literal chosen at the top, not one found by searching the
        // layout. If row 5's Passable opening ever moves, this start has to be changed along with
        // it.
        return pos;
    }
}
