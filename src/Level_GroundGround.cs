/*
 * Builds two fixed grid layouts as GeneratorBase subclasses. Each constructor sets xBlocks and
 * yBlocks. Each Generate calls base.Generate, replaces its returned position with a hard-coded
 * start cell, calls ResetGrid on the inherited gridLevel and assigns flags to every cell, row by
 * row with y outermost. The first layout is a Destructible-bordered region whose Passable width
 * grows from one cell to five as y rises. The second pairs a diamond of Flyable | Passable cells
 * in rows 0 to 4 with a Passable-only area in rows 5 to 8.
 */
using UnityEngine;

/// <summary>
/// A 7 by 7 layout, with x and y 0..6, whose Passable cells widen with y. Row 1 has one, rows 2 and
/// 3 have three, and rows 4 to 6 have five.
/// </summary>
public class GGPuzzleGenerator01 : GeneratorBase {
	/// <summary>
	/// Generate sets all 49 cells by hand, so these sizes and the written coordinates have to
	/// change together.
	/// </summary>
	public GGPuzzleGenerator01() {
		xBlocks = 7;
		yBlocks = 7;
	}
	
	/// <summary>
	/// Returns (3, 2), the middle of row 2's three Passable cells, in place of the base result.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(3, 2);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Row 0 is all Destructible, and x = 0 and x = 6 stay Destructible in every row. This
		// walls the Passable cells in on three sides.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		// Row 1's single Passable cell at x = 3 lines up with the middle cell of rows 2 and 3.
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		// From row 4, the Passable run widens to x = 1..5 and stays that width through row 6.
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		
		return playerPosition;
	}
}

/// <summary>
/// A 5 by 9 layout. Rows 0 to 4 hold a diamond of Flyable | Passable cells, and rows 5 to 8 hold a
/// Passable-only area.
/// </summary>
public class GGPuzzleGenerator02 : GeneratorBase {
	public GGPuzzleGenerator02() {
		// Generate writes all 45 cells by hand, five per row.
		xBlocks = 5;
		yBlocks = 9;
	}
	
	/// <summary>
	/// Returns (4, 6), the x = 4 end of row 6. Row 6 is the only row that is Passable without
	/// Flyable in all five columns. The base result is discarded.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(4, 6);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Rows 0 to 4 form a diamond around (2, 2) with widths of 1, 3, 5, 3 and 1 cells.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable | GridFlags.Passable);
		// The centre cell is Passable alone, and it is the only cell of the diamond without
		// Flyable.
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable | GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		
		// Rows 5 to 8 use Passable alone, with widths 3, 5, 3 and 1. Cells (2, 4) and (2, 5) join
		// the diamond to this area.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		// Row 8's only Passable cell, x = 2, is in the last row, because yBlocks is 9.
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		
		return playerPosition;
	}
}
