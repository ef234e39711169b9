/// <summary>
/// Builds a fixed 9-by-9 layout; the constructor sets xBlocks and yBlocks to 9, and Generate writes
/// all 81 cells for x and y from 0 to 8. Of these, 49 cells are Passable and form a stepped octagon
/// whose rows widen from one cell to nine and back; the other 32 are Destructible. Row 4 is
/// Passable end to end, and column 4 reaches both the top and bottom edges, giving one Passable
/// opening at the middle of each side. Generate resets the inherited gridLevel before writing and
/// returns the constant (3,4).
/// </summary>
public class TaurogPuzzleGenerator03 : GeneratorBase 
{
	public TaurogPuzzleGenerator03() 
	{
		// The writes in Generate span exactly these nine columns and nine rows. Changing either
		// value without changing them leaves the two out of step.
		xBlocks = 9;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Called before any write. Its result is overwritten two lines down, and the writes go
		// through the gridLevel field, not _gridLevel.
		GridPos center = base.Generate(_gridLevel);
		
		// (3,4) is not the grid's middle (4,4); it is one column to its left, on the fully
		// Passable row 4.
		center = new GridPos(3, 4);
		
		// The reset runs once, ahead of all 81 writes.
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		// (4,0) is the only Passable cell in row 0 and the top end of column 4's unbroken run down
		// to (4,8).
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		// Row 1 opens x from 2 to 6, rows 2 to 6 open x from 1 to 7, and row 7 narrows back to 2
		// to 6. The Passable widths per row therefore run 1, 5, 7, 7, 9, 7, 7, 5, 1, which sums to
		// 49.
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
		
		// Row 4 is the only row with Passable cells at x=0 and x=8, which form the two side
		// openings.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		
		// Rows 5 and 6 match rows 3 and 2, row 7 matches row 1, and row 8 matches row 0. This
		// makes the layout symmetric top to bottom about row 4 and left to right about column 4.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		
		// Row 7 closes x=1 and x=7 again, so the corners (1,7) and (7,7) are Destructible like
		// (1,1) and (7,1).
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		// (4,8) mirrors (4,0) as the bottom opening.
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		
		// Returns the fixed (3,4); the value from base.Generate assigned at the start is not kept.
		return center;
	}
}
