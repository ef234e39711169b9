/// <summary>
/// Builds a fixed 3 by 16 set piece whose centre column x 1 is Passable from y 0 to y 15, while the
/// side columns switch between Passable and Flyable by row. Generate calls the base Generate and
/// ResetGrid, writes each of the 48 cells once in row order, then returns (1,15), the top cell of
/// the centre column. No cell is Destructible or Indestructible, so the shape is made only of
/// Passable and Flyable cells.
/// </summary>
public class GlowingGuardianMazeSetPieceGenerator : GeneratorBase 
{
	public GlowingGuardianMazeSetPieceGenerator()
	{
		xBlocks = 3;
		// Height 16 gives y 0..15, and the returned start sits on the last of those rows.
		yBlocks = 16;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos returnPos = base.Generate(_gridLevel);
		
		// (1,15) has Flyable cells on both sides, as does (1,14). Going down from the start, the
		// centre column stays one cell wide until y 13, the first full-width Passable row.
		returnPos = new GridPos(1, 15);
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		// Side cells are Flyable on rows 3, 4, 6, 10, 14 and 15 and Passable on every other row.
		// Rows with Passable sides form open bands three cells wide (y 0..2, 5, 7..9, 11..13),
		// joined by the centre column.
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,13), GridFlags.Passable);
		// Rows 14 and 15 narrow to the centre cell again, matching rows 3 and 4 at the other end.
		gridLevel.SetGridFlags(new GridPos(0,14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,15), GridFlags.Flyable);

		return returnPos;
	}
}
