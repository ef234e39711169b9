/// <summary>
/// Builds a fixed 5-by-5 puzzle and returns (0,1) as the start. Generate runs the base step, resets
/// the grid, then flags all 25 cells row by row. Rows y1 and y3 are passable end to end, and the
/// mostly destructible rows y0, y2 and y4 have single-cell passable gaps that touch them.
/// </summary>
public class DraculPuzzleGenerator01 : GeneratorBase 
{
	public DraculPuzzleGenerator01 ()
	{
		xBlocks = 5;
		yBlocks = 5;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    GridPos gnomePosition = base.Generate(_gridLevel);
    // (0,1) is the left end of the open row y1. The position the base step returned is replaced
    // here.
    gnomePosition = new GridPos(0,1);
      
    gridLevel.ResetGrid();
    
    // Rows y0 and y4 are passable only at x 1 and 3. Row y2 is passable only at x 2, the single
    // cell joining rows y1 and y3.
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
    gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);

    return gnomePosition;
    }
}
