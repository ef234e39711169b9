/// <summary>
/// Builds a fixed 9-by-9 puzzle and returns the start cell (4,5). Generate calls the base step,
/// resets the grid, then sets a flag on each of the 81 cells through the inherited gridLevel
/// member, one row of y at a time. Rows y0 to y2 hold a destructible ring with a passable centre,
/// row y3 is open, and row y4 holds the single Flyable cell. Rows y5 and y6 surround the start, and
/// rows y7 and y8 are solid destructible.
/// </summary>
public class BinlorPuzzleGenerator02 : GeneratorBase 
{
	public BinlorPuzzleGenerator02 ()
	{
		// Generate writes x and y from 0 to 8. Changing either size here without rewriting the
		// flag calls leaves cells unflagged or writes outside the declared 9-by-9 area.
		xBlocks = 9;
		yBlocks = 9;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    // The base step runs before ResetGrid. The position it returns is discarded by the next line.
    GridPos gnomePosition = base.Generate(_gridLevel);
    // From (4,5), the orthogonal neighbours are (3,5) and (5,5), both destructible, (4,6),
    // passable, and (4,4), Flyable. The start therefore opens downward into row y6 and upward only
    // onto the Flyable cell.
    gnomePosition = new GridPos(4,5);
      
    // The reset comes before every SetGridFlags call, not between them, so the 81 writes below are
    // the last grid changes in this method.
    gridLevel.ResetGrid();
    
    // Rows y0 to y2 share one shape: passable at x 0 to 2 and 6 to 8, with a destructible ring at
    // x 3 to 5.
    gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
    // (4,1) is passable, but every orthogonal neighbour, (3,1), (5,1), (4,0) and (4,2), is
    // destructible.
    gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Passable);
    // Row y3 is passable end to end, joining the open columns on both sides of the ring.
    gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
    // (4,4) is the only Flyable cell in this layout, directly between the open row y3 and the
    // start at (4,5).
    gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Flyable);
    gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Passable);
    // Row y5 has destructible pairs at both edges, and from x 2 to 6 it alternates passable and
    // destructible. The start (4,5) is one of its passable cells.
    gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
    // Row y6 is passable from x 2 to 6. This links the start's column to (2,5) and (6,5), which
    // lead up into the open row y4.
    gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
    // Rows y7 and y8 are destructible across all nine columns.
    gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);

    return gnomePosition;
    }
}
