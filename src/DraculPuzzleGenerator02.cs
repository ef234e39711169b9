/// <summary>
/// Builds a fixed 5-by-5 puzzle and returns (0,1) as the start. Generate runs the base step, resets
/// the grid, and flags all 25 cells row by row. Row y1 is open, while rows y0, y2 and y4 are mostly
/// destructible. Row y3 is split by a destructible cell at x 3.
/// </summary>
public class DraculPuzzleGenerator02 : GeneratorBase 
{
	public DraculPuzzleGenerator02 ()
	{
		xBlocks = 5;
		yBlocks = 5;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    GridPos gnomePosition = base.Generate(_gridLevel);
    // (0,1) is the left end of row y1. (2,2) is the only passable cell linking that row down to
    // row y3.
    gnomePosition = new GridPos(0,1);
      
    gridLevel.ResetGrid();
    
    gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
    // With (3,3) destructible, (4,3) and (3,4) are passable cells whose orthogonal neighbours
    // inside the grid are all destructible.
    gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);

    return gnomePosition;
    }
}
