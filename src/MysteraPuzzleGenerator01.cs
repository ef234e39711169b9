/// <summary>
/// Builds one fixed 7-by-7 layout. The constructor sets the inherited xBlocks and yBlocks to 7.
/// Generate calls the base Generate, resets the inherited gridLevel, writes a flag into each of the
/// 49 cells row by row, and returns the hard-coded position (3,2). The layout is mirror-symmetric
/// left-right and top-bottom: rows 2 to 4 are fully Passable, and the two outer rows at each end
/// hold 8 Flyable and 4 Destructible cells set around Passable corners.
/// </summary>
public class MysteraPuzzleGenerator01 : GeneratorBase 
{
	public MysteraPuzzleGenerator01() 
	{
		// The writes in Generate cover x and y from 0 to 6, exactly this 7-by-7 range.
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// This call comes before every cell write. Its result is replaced on the next line, and
		// all later writes go through the inherited gridLevel field rather than the _gridLevel
		// parameter.
		GridPos center = base.Generate(_gridLevel);
		
		// (3,2) is Passable and sits in the first of the three all-Passable rows, one row above
		// the middle row 3.
		center = new GridPos(3, 2);
		
		gridLevel.ResetGrid();
		
		// Corner (0,0) is Passable, but its only orthogonal neighbours, (1,0) and (0,1), are
		// Flyable; the other three corners repeat this.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
		// (1,1) is one of four Destructible cells set diagonally in from a corner. (5,1), (1,5)
		// and (5,5) mirror it, so an edit here must be repeated there to keep the symmetry.
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
		// Rows 2 through 4 are Passable across the full width, from the left edge to the right
		// edge.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		// Rows 5 and 6 repeat rows 1 and 0 in reverse order.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		
		// Returns the fixed (3,2), not the value from base.Generate.
		return center;
	}
}
