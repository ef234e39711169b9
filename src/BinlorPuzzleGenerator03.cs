/// <summary>
/// Builds a fixed 11-by-11 puzzle that is solid destructible except for a 3-by-3 passable pocket at
/// x 4 to 6, y 4 to 6. It returns the pocket's centre, (5,5), as the start. Generate runs the base
/// step, resets the grid through the inherited gridLevel member, then flags all 121 cells in rows
/// of y with x running 0 to 10. Of those cells, 9 are passable and 112 destructible, and no other
/// flag is used.
/// </summary>
public class BinlorPuzzleGenerator03 : GeneratorBase 
{
	public BinlorPuzzleGenerator03 ()
	{
		// Generate addresses x and y from 0 to 10, matching these sizes. The pocket at 4 to 6 is
		// centred only because the side is 11, which leaves four destructible cells on each side
		// of it.
		xBlocks = 11;
		yBlocks = 11;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    // The base step runs before the reset and the writes below. The position it returns is
    // replaced on the next line.
    GridPos gnomePosition = base.Generate(_gridLevel);
    // (5,5) is the middle of both the grid and the pocket, so all eight of its neighbours,
    // diagonals included, are passable.
    gnomePosition = new GridPos(5,5);
      
    // The reset runs before the 121 SetGridFlags calls below, not between them.
    gridLevel.ResetGrid();
    
    // Rows y0 to y3 are destructible in all eleven columns, which is 44 cells above the pocket.
    gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Destructible);
    // Row y3 touches the pocket from above. Its cells at x 4 to 6 are destructible, so no pocket
    // cell has a passable neighbour outside the pocket.
    gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Destructible);
    // Row y4 starts the pocket: destructible at x 0 to 3 and 7 to 10, passable at x 4 to 6.
    gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
    // (4,4) is the pocket's top-left corner. With (6,4), (4,6) and (6,6), it bounds the 3-by-3
    // block of passable cells around the start.
    gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Destructible);
    // Row y5 repeats the same split and contains the start cell at x 5.
    gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
    // (4,5) and (6,5) flank the start inside the pocket. Beyond them, at x 3 and x 7, the cells
    // are destructible.
    gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Destructible);
    // Row y6 is the last pocket row, and row y7 below it is solid destructible.
    gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
    // The x 7 cells of rows y4 to y6 form the pocket's right wall, and the x 3 cells form its left
    // wall.
    gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Destructible);
    // Rows y7 to y10 are destructible in all eleven columns, another 44 cells, mirroring the four
    // rows above the pocket.
    gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Destructible);
    // The bottom row ends the row-by-row order, and (10,10) is the last of the 121 writes.
    gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Destructible);

    // The caller receives (5,5) whatever the base step returned.
    return gnomePosition;
    }
}
