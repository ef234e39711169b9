/// <summary>
/// Writes a fixed 7-by-7 layout in which the Passable cells form a stepped diamond around the
/// middle. The diamond is five cells wide on rows 2 to 4 and three cells wide on rows 1 and 5, and
/// 24 Destructible cells surround it. The four edge midpoints (3,0), (0,3), (6,3) and (3,6) receive
/// the raw value 10 cast to GridFlags. Generate calls the base Generate, resets the inherited
/// gridLevel, writes all 49 cells, and returns the constant (3,4).
/// </summary>
public class TaurogPuzzleGenerator02 : GeneratorBase 
{
	public TaurogPuzzleGenerator02() 
	{
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Runs first; the writes below go through the inherited gridLevel field, and this result
		// is overwritten.
		GridPos center = base.Generate(_gridLevel);
		
		// (3,4) is one row below the middle cell (3,3), inside the five-wide Passable row 4.
		center = new GridPos(3, 4);
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		// The raw value 10 is used at each edge midpoint. Each of these four cells borders exactly
		// one Passable cell: (3,1), (1,3), (5,3) or (3,5) respectively.
		gridLevel.SetGridFlags(new GridPos(3, 0), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		
		// Row 3 is the only row whose Passable run reaches the side edges, and it ends at these
		// raw-10 cells at x=0 and x=6.
		gridLevel.SetGridFlags(new GridPos(0, 3), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), (GridFlags)10);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		// Rows 5 and 6 mirror rows 1 and 0, keeping the layout symmetric about row 3.
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), (GridFlags)10);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		
		// Returns the fixed (3,4) rather than the base.Generate value.
		return center;
	}
}
