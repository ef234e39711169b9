/// <summary>
/// Produces a fixed 7-by-7 layout whose outer ring of 24 cells is Destructible. Its 5-by-5 interior
/// is Passable except in row 3, where cells (1,3) to (5,3) receive the raw value 10 cast to
/// GridFlags. Generate calls the base Generate, resets the inherited gridLevel, and writes all 49
/// cells one row at a time through that field. It then returns the constant position (3,4).
/// </summary>
public class MysteraPuzzleGenerator02 : GeneratorBase 
{
	public MysteraPuzzleGenerator02() 
	{
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// This runs before any cell write. Its returned position is replaced two lines down, and
		// the writes below use the gridLevel field, not _gridLevel.
		GridPos center = base.Generate(_gridLevel);
		
		// (3,4) is the middle cell of the Passable row just below the row-3 band, so the returned
		// cell lies in the lower interior of rows 4 and 5.
		center = new GridPos(3, 4);
		
		gridLevel.ResetGrid();
		
		// Row 0, row 6, and columns 0 and 6 of every other row are Destructible, closing the
		// interior on all four sides.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		// The raw value 10 is written here instead of a named member. These five cells span the
		// whole interior width, so the Passable rows 1–2 and 4–5 meet only through them.
		gridLevel.SetGridFlags(new GridPos(1, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(2, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(3, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(4, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(5, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		// The row-4 Passable cells directly under the raw-10 band include the returned position
		// (3,4).
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);		
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		
		// Returns the fixed (3,4); the base result is not used.
		return center;
	}
}
