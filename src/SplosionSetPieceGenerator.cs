/// <summary>
/// Builds one fixed 9 × 9 layout: Generate clears the grid, sets every cell with x and y from 0 to
/// 8 to Passable or Destructible, and returns (4,8) as the start cell. No cell is set NeverChange.
/// The layout mirrors about column 4, so (x,y) always matches (8 − x, y). Its 36 Passable cells
/// form a single orthogonally joined shape. The shape is three wide in rows 1–2 and 7–8, seven wide
/// in rows 3–4, and five wide in rows 5–6.
/// </summary>
public class SplosionSetPieceGenerator : GeneratorBase {
	public SplosionSetPieceGenerator(){
		// The layout below covers x and y from 0 to 8, 81 cells, matching these sizes; changing
		// one means changing the other.
		xBlocks = 9;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel){
		// The base call comes before any use of gridLevel; its returned position is discarded by
		// the next line.
		GridPos _startPos = base.Generate(_gridLevel);

		// The start cell lies in the last row, y = 8, whose columns 3–5 are Passable. The Passable
		// area therefore touches this edge of the layout, while row 0 and columns 0 and 8 stay
		// fully Destructible.
		_startPos = new GridPos(4,8);
		
		// ResetGrid runs before the writes, which then set each of the 81 cells once, row by row
		// from y = 0.
		gridLevel.ResetGrid();
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
		// Rows 1 and 2 hold a three-cell Passable run, x = 3 to 5, at the opposite end from the
		// start.
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		// Rows 3 and 4 are the widest part, Passable from column 1 to 7, with only columns 0 and 8
		// Destructible.
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
		// Rows 5 and 6 narrow the Passable run to columns 2–6.
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
		// Rows 7 and 8 go back to columns 3–5, joining the start cell (4,8) through (4,7) to the
		// wider rows above.
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);

		// Returns the fixed (4,8), which the writes above set Passable.
		return _startPos;
	}
}
