/// <summary>
/// Builds a fixed 7-by-7 puzzle and returns its centre, (3,3), as the start. Generate runs the base
/// step, resets the grid, then flags all 49 cells row by row. The 15 passable cells lie on the two
/// diagonals, plus (1,6) and (5,6) on the bottom row, and every other cell is destructible.
/// </summary>
public class GnomePuzzleGenerator03 : GeneratorBase 
{
	public GnomePuzzleGenerator03 ()
	{
		// Generate writes x and y from 0 to 6. The diagonal layout relies on the grid being square
		// with an odd side, so that (3,3) lies on both diagonals.
		xBlocks = 7;
		yBlocks = 7;
	}
  public override GridPos Generate(GridLevel _gridLevel)
    {
    GridPos gnomePosition = base.Generate(_gridLevel);
    // (3,3) has no passable orthogonal neighbour, since (2,3), (4,3), (3,2) and (3,4) are all
    // destructible. Its four diagonal neighbours are passable.
    gnomePosition = new GridPos(3,3);
      
    gridLevel.ResetGrid();
    
    // Row y0 is passable only at its corners. Each row further in moves the two passable cells one
    // step toward the centre, until row y3 has just (3,3).
    gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
    // Rows y4 and y5 mirror rows y2 and y1, moving the passable pair back out toward the corners.
    gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
    // Row y6 has four passable cells. The corners (0,6) and (6,6) lie on the diagonals, and (1,6)
    // and (5,6) sit directly below the diagonal cells (1,5) and (5,5).
    gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);

    return gnomePosition;
    }
}
