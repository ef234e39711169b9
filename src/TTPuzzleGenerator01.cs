/// <summary>
/// Lays out a fixed grid 5 wide and 9 tall, and Generate writes x from 0 to 4 and y from 0 to 8 to
/// match. The Passable cells form a spine down column 2 from row 0 to row 7, widened to three cells
/// (x 1 to 3) on the odd rows 1, 3, 5 and 7. Every other cell, including all of row 8, is
/// Destructible. Generate resets the inherited gridLevel, writes all 45 cells, and returns the
/// constant (1,1).
/// </summary>
public class TTPuzzleGenerator01 : GeneratorBase 
{
	public TTPuzzleGenerator01() 
	{
		// Width 5 and height 9. The coordinates written in Generate cover exactly this range, so a
		// change here needs matching writes.
		xBlocks = 5;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call comes first. Its result is overwritten, and the cell writes go through the
		// inherited gridLevel field.
		GridPos center = base.Generate(_gridLevel);
		
		// (1,1) is the left end of the first three-wide Passable row. Its only Passable orthogonal
		// neighbour is (2,1) on the spine.
		center = new GridPos(1, 1);
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		// (2,0) is the one Passable cell on the top edge.
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		// Each three-wide row is reached from the spine through its middle cell at x=2. Its end
		// cells at x=1 and x=3 touch only Destructible cells above and below.
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		
		// The bottom row is all Destructible, so column 2's Passable run stops at row 7.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		
		return center;
	}
}
