/// <summary>
/// Builds a fixed 5 by 9 set piece: a one-cell walkable corridor up the middle, flanked by Flyable
/// cells and enclosed by a ring of Destructible cells. The constructor sets the size. Generate runs
/// the base Generate and ResetGrid, then writes one flag to each of the 45 cells, row by row. It
/// returns (2,1), the lowest Passable cell of the corridor.
/// </summary>
public class FrostCaveSetPieceGenerator : GeneratorBase
{
	public FrostCaveSetPieceGenerator()
	{
		// Width 5 and height 9 match the x range 0..4 and y range 0..8 used below.
		xBlocks = 5;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos returnPos = base.Generate(_gridLevel);
		
		// (2,1) is the first corridor cell above the Destructible row at y 0, so the seven
		// Passable cells (2,1) to (2,7) all lie at or above it.
		returnPos = new GridPos(2, 1);
		
		gridLevel.ResetGrid();
		
		// Rows y 0 and y 8 and columns x 0 and x 4 are Destructible, 24 cells that form the
		// enclosing ring; none of these outer cells is Passable or Flyable.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		// Rows y 1 to 7 repeat Destructible, Flyable, Passable, Flyable, Destructible, so the
		// Passable corridor at x 2 has a Flyable cell on each side.
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);

		return returnPos;
	}
}
