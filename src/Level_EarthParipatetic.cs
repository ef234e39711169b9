/*
 * Defines three fixed grid layouts as GeneratorBase subclasses that all follow one procedure. Each
 * constructor sets xBlocks and yBlocks. Each Generate calls base.Generate, replaces its returned
 * position with a hard-coded start cell, calls ResetGrid on the inherited gridLevel and assigns
 * Passable or Destructible to every cell, row by row with y outermost. The first layout fills its
 * last two rows with a loop bounded by xBlocks and yBlocks, while the others write every row by
 * hand. No cell in these layouts uses Flyable, and every start cell is Passable.
 */
using UnityEngine;

/// <summary>
/// A 5 by 8 layout. Its Passable area narrows toward row 0, and row 5 crosses it with a three-cell
/// Destructible bar.
/// </summary>
public class EarthPuzzleGenerator01 : GeneratorBase {
	/// <summary>
	/// Gives x = 0..4 and y = 0..7. Unlike the hand-written rows, the loop at the end of Generate
	/// reads these fields, so yBlocks decides how many rows that loop fills.
	/// </summary>
	public EarthPuzzleGenerator01() {
		xBlocks = 5;
		yBlocks = 8;
	}
	
	/// <summary>
	/// Returns (2, 3), a cell in the fully Passable band of rows 2 to 4. The value from
	/// base.Generate is overwritten.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(2, 3);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Rows 0 and 1 narrow the Passable area. Row 0 has only x = 2, and row 1 has x = 1..3,
		// with Destructible cells on both sides.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		
		// Rows 2 to 4 are Passable in all five columns, and the start cell (2, 3) lies in the
		// middle one.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		
		// Row 5 leaves Passable cells only at x = 0 and x = 4, with Destructible at x = 1..3
		// between them.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		
		// Sets every cell in rows 6 to yBlocks-1 to Passable, across all columns. With yBlocks = 8
		// that is rows 6 and 7, so 5 x 2 = 10 cells. It runs last, so its flags are the ones
		// that stay for those rows.
		for(int i = 0; i < xBlocks; i++) {
			// j starts at 6 because rows 0 to 5 are written out above. With yBlocks of 6 or less,
			// this inner loop would not run at all.
			for(int j = 6; j < yBlocks; j++) {
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
			}
		}
		
		return playerPosition;
	}
}

/// <summary>
/// Narrow 3 by 9 level: x runs 0..2 and y runs 0..8.
/// </summary>
public class EarthPuzzleGenerator02 : GeneratorBase {
	/// <summary>
	/// Generate writes exactly these 27 cells by hand, three per row, so the size and the layout
	/// have to change together.
	/// </summary>
	public EarthPuzzleGenerator02() {
		xBlocks = 3;
		yBlocks = 9;
	}
	
	/// <summary>
	/// Returns (1, 5), a Passable cell in the open rows 3 to 8. The base result is overwritten.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(1, 5);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Rows 0 to 2 form a one-cell-wide Passable channel at x = 1, with Destructible on both
		// sides. The channel opens into row 3.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		
		// Rows 3 to 8 are Passable in all three columns, six full rows that include the start
		// cell.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		
		return playerPosition;
	}
}

/// <summary>
/// A 5 by 15 layout. Rows 0 to 7 are a walled area on the x = 0..2 side, and rows 8 to 14 are fully
/// Passable and hold the start cell.
/// </summary>
public class EarthPuzzleGenerator03 : GeneratorBase {
	public EarthPuzzleGenerator03() {
		// Gives x = 0..4 and y = 0..14, 75 cells, all set by hand in Generate.
		xBlocks = 5;
		yBlocks = 15;
	}
	
	/// <summary>
	/// Returns (1, 14), a cell in the last row, in place of the base result.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(1, 14);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Rows 0 and 1 are Passable at x = 0..3 and then x = 0..2, so the Destructible edge steps
		// inward from the x = 4 side.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		
		// In row 2 only x = 1 is Passable, so any Passable route between rows 1 and 3 has to pass
		// through this one cell.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		
		// Rows 3 and 4 keep x = 0..2 Passable, with x = 3 and x = 4 Destructible.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
		// From row 1 to row 7, x = 3 stays Destructible. In rows 5 to 7, x = 4 is Passable: a
		// three-cell pocket cut off from x = 0..2 by that column and joined only to row 8.
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		
		// Rows 8 to 14 are Passable in all five columns.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
		
		// Row 14 is the last row, because yBlocks is 15, and it holds the start cell.
		gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Passable);
		
		return playerPosition;
	}
}
