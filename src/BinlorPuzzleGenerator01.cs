/// <summary>
/// Lays out one fixed 7-by-3 puzzle and returns a fixed start cell. The constructor sets the
/// xBlocks and yBlocks size fields inherited from GeneratorBase. Generate then runs the base step,
/// resets the grid and writes one flag to each of the 21 cells, row by row with x inner, before
/// returning (1,1).
/// </summary>
public class BinlorPuzzleGenerator01 : GeneratorBase 
{
	public BinlorPuzzleGenerator01 ()
	{
		xBlocks = 7;
		yBlocks = 3;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    GridPos gnomePosition = base.Generate(_gridLevel);
    // (1,1) sits in the middle row's passable run from x 0 to 2. The position base.Generate
    // returned is replaced here, so only this fixed cell reaches the caller.
    gnomePosition = new GridPos(1,1);
      
    gridLevel.ResetGrid();
    
    // Rows y0 and y2 are identical: destructible at x 0 and 1, passable from x 2 to 6. Row y1
    // instead blocks x 3 to 5.
    gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);

    return gnomePosition;
    }
}
