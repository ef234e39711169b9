/// <summary>
/// Builds one fixed 7 × 7 layout: Generate clears the grid, sets each cell with x and y from 0 to 6
/// to Passable or Destructible, and returns (3,6). The Passable cells form a ring over rows 1–5 and
/// columns 1–5, with inner corners (2,2), (4,2), (2,4) and (4,4). There is also a Passable centre
/// (3,3) and a three-cell entry in row 6. The pattern mirrors about column 3.
/// </summary>
public class ThrawnSetPieceGenerator : GeneratorBase {
	public ThrawnSetPieceGenerator(){
		// Generate writes x and y from 0 to 6, 49 cells, so these sizes must match that layout.
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate(GridLevel _gridLevel){
		GridPos _startPos = base.Generate(_gridLevel);

		// The start (3,6) is in the last row, Passable with (2,6) and (4,6) beside it, and it
		// joins the ring through (3,5).
		_startPos = new GridPos(3,6);
		
		// ResetGrid runs before the writes, which then set each of the 49 cells once, row by row
		// from y = 0.
		gridLevel.ResetGrid();
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		// Rows 1 and 5 are Passable from column 1 to 5 and form the ring's two long sides; rows 2
		// and 4 are also identical, so within rows 1–5 the layout mirrors about row 3 as well.
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
		// The centre (3,3) is Passable, but (3,2), (2,3), (4,3) and (3,4) are all Destructible. It
		// therefore has no Passable orthogonal neighbour and is not joined to the ring or the
		// start.
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Destructible);
		// Returns the fixed (3,6), which the writes above set Passable.
		return _startPos;
	}
}
