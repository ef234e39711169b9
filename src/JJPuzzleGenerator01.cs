/*
 * Builds one fixed 9 by 9 layout. Generate calls base.Generate and replaces its returned position
 * with (7, 7). It then calls ResetGrid on the inherited gridLevel and assigns flags to all 81
 * cells, row by row with y outermost. Every cell of the outer ring is Destructible. Inside it, the
 * Passable cells at x = 3..7 form one winding run between Flyable strips, beside a walled Flyable
 * | Passable strip at x = 1. No value is random, so every call makes the same sequence of calls.
 */
using UnityEngine;

/// <summary>
/// A fixed puzzle: every cell's flags and the start cell are written literally in Generate.
/// </summary>
public class JJPuzzleGenerator01 : GeneratorBase {
	/// <summary>
	/// Sets the inherited size to 9 by 9, x = 0..8 and y = 0..8. Generate writes each of these
	/// coordinates by hand, so changing either value needs matching edits to the layout.
	/// </summary>
	public JJPuzzleGenerator01() {
		xBlocks = 9;
		yBlocks = 9;
	}
	
	/// <summary>
	/// Returns the start cell (7, 7), the x = 7 end of row 7's Passable run x = 3..7. The position
	/// from base.Generate is discarded.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos playerPosition = base.Generate(_gridLevel);
		
		// place player
		playerPosition = new GridPos(7, 7);	
		
		// Grid Base
		gridLevel.ResetGrid();
		// Row 0 is all Destructible. Rows 1 to 7 keep x = 0 and x = 8 Destructible, and row 8
		// closes the ring.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		
		// In row 1, x = 1 and x = 2 are Destructible, capping the x = 1 strip at this end. Here x
		// = 3..7 is the far end of the winding Passable run.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		// In rows 2 to 6, x = 1 is Flyable | Passable between Destructible cells at x = 0 and x =
		// 2, a five-cell strip.
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		// Row 2 keeps one Passable cell at x = 3, linking the full Passable rows 1 and 3. Rows 4
		// and 6 do the same at x = 7 and x = 3.
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		// Row 4 reverses the link: x = 3..6 are Flyable and x = 7 is Passable. So a Passable route
		// from row 3 to row 5 crosses at x = 7.
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		// This is the start cell returned by Generate.
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		
		// Row 8 is the last row, because yBlocks is 9.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		
		return playerPosition;
	}
}
