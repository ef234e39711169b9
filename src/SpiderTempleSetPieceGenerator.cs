/// <summary>
/// Builds one fixed 13 × 13 layout: Generate clears the grid, writes a flag to each cell with x and
/// y from 0 to 12, and returns (6,11) as the start cell. Each cell is Passable, Destructible or
/// NeverChange. The pattern is a mirror image about column 6, so cell (x,y) always has the same
/// flag as (12 − x, y). The Passable cells form one group joined by orthogonal steps. At its core
/// is a block in columns 4 to 8 from row 3 to row 9, crossed by rows 4, 6 and 8, which run from
/// column 1 to 11. Generate itself draws nothing at random.
/// </summary>
public class SpiderTempleSetPieceGenerator : GeneratorBase {
	public SpiderTempleSetPieceGenerator(){
		// Generate writes x and y from 0 to 12, exactly 13 × 13 = 169 cells, so these sizes and
		// the hard-coded layout have to be kept equal when either is edited.
		xBlocks = 13;
		yBlocks = 13;
	}
	
	public override GridPos Generate(GridLevel _gridLevel){
		// base.Generate is called before any use of gridLevel, a field this class never assigns;
		// the position it returns is not used, because the next line replaces it.
		GridPos _startPos = base.Generate(_gridLevel);

		// The start cell sits on the mirror axis, column 6, in row 11. The writes below set it
		// Passable, and it is the only Passable cell in that row, so its one Passable orthogonal
		// neighbour is (6,10).
		_startPos = new GridPos(6,11);
		
		// ResetGrid runs before the cell writes, and each of the 169 cells with x and y in 0..12
		// is then written exactly once, row by row from y = 0.
		gridLevel.ResetGrid();
		// Row 0 has columns 0–2 and 10–12 Destructible and columns 3–9 NeverChange. No cell in row
		// 0 or row 12, or in column 0 or 12, is Passable, so the Passable area is enclosed by
		// non-Passable cells on every side.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12,0), GridFlags.Destructible);
		// Row 1 holds only two Passable cells, (1,1) and (11,1), each joined to the rest solely
		// through (1,2) and (11,2).
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,1), GridFlags.Destructible);
		// In row 2, Destructible cells at columns 5 and 7 split the Passable cells into three
		// runs: 1–4, 6 and 8–11. These reach row 3 only through (4,3), (6,3) and (8,3), because
		// row 3 is Passable just in columns 4–8.
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,2), GridFlags.Destructible);
		// Rows 3, 5 and 7 are Passable only in columns 4–8; they are what link rows 2, 4, 6 and 8
		// to one another.
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12,3), GridFlags.Destructible);
		// Rows 4, 6 and 8 are Passable from column 1 to 11, the widest runs in the layout, with
		// only columns 0 and 12 left Destructible.
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,8), GridFlags.Destructible);
		// Row 9 matches row 1's outer cells: (1,9) and (11,9) are Passable and touch only (1,8)
		// and (11,8), while columns 4–8 continue the central block.
		gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,9), GridFlags.Destructible);
		// Row 10 narrows the Passable area to columns 5–7, which lead from the start cell's
		// neighbour (6,10) into the central block.
		gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12,10), GridFlags.Destructible);
		// Row 11 has columns 0–3 and 9–12 NeverChange, columns 4, 5, 7 and 8 Destructible, and
		// only the start cell (6,11) Passable.
		gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(3,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(4,11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(10,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(11,11), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(12,11), GridFlags.NeverChange);
		// Row 12 is NeverChange except columns 5–7, which are Destructible, so the three cells
		// under and beside the start's column are the only ones here that are not NeverChange.
		gridLevel.SetGridFlags(new GridPos(0,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(1,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(2,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(3,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(4,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(5,12), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,12), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,12), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(9,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(10,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(11,12), GridFlags.NeverChange);
		gridLevel.SetGridFlags(new GridPos(12,12), GridFlags.NeverChange);

		// Returns the fixed (6,11); after the writes above, 70 of the 169 cells are Passable, and
		// all of them are reachable from it by orthogonal steps through Passable cells.
		return _startPos;
	}
}
