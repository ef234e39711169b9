/// <summary>
/// Builds a fixed 7-by-7 layout from three zones. Columns 0 and 6 are Flyable in all seven rows,
/// rows 0 to 2 between them are Passable, and rows 3 to 6 form a pocket walled by Destructible
/// cells. Generate calls the base Generate, resets the inherited gridLevel, writes all 49 cells row
/// by row, and returns the constant (3,3).
/// </summary>
public class TaurogPuzzleGenerator01 : GeneratorBase 
{
	public TaurogPuzzleGenerator01() 
	{
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// This comes before the writes; its result is replaced next, and the writes use the
		// gridLevel field.
		GridPos center = base.Generate(_gridLevel);
		
		// (3,3) is the middle of the grid and the single Passable gap in row 3. It joins the open
		// block above to the three-wide channel below.
		center = new GridPos(3, 3);
		
		gridLevel.ResetGrid();
		
		// Each row starts and ends with a Flyable cell, 14 in all.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
		// Row 3 is Destructible from x=1 to x=5 except at x=3. As a result, Passable cells in rows
		// 0–2 and rows 4–6 are orthogonally adjacent only through (3,3).
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
			
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
		// Rows 4 to 6 keep Destructible cells at x=1 and x=5, leaving a Passable channel three
		// cells wide from x=2 to x=4.
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
		
		// Returns the constant (3,3), which is Passable in the layout written above.
		return center;
	}
}
