/*
 * Lays out a fixed 9 by 9 set piece. After the base generator runs, the grid is reset and all 81
 * cells receive hard-coded GridFlags, row by row from y = 0 to y = 8. The Passable cells form one
 * winding route from an upper block down to the bottom-right corner, crossed by a Flyable band.
 * The method returns the fixed cell (7, 8) at that route's end instead of the base call's
 * position.
 */
using UnityEngine;

public class GoblinSetPieceGenerator : GeneratorBase
{
	public GoblinSetPieceGenerator ()
	{
		// These sizes match the table in Generate, which covers x and y from 0 to 8 and nothing
		// beyond.
		xBlocks			= 9;
		yBlocks			= 9;
	}

	override public GridPos Generate (GridLevel _gridLevel)
	{
		// The base call runs first and its result is then overwritten; the writes below go through
		// the inherited gridLevel member rather than the _gridLevel argument.
		GridPos objectPos	= base.Generate (_gridLevel);
		// (7, 8) lies in the Passable run x = 6 to 8 of the last row, directly below Passable (7,
		// 7).
		objectPos			= new GridPos(7, 8);
		
		// Reset precedes the table, so the flags below are not laid over an earlier layout.
		gridLevel.ResetGrid();
		// Row 0 is Destructible across the full width. Rows 1 to 3 then open a Passable block at x
		// = 2 to 4, widened to x = 1 to 5 in row 2.
		gridLevel.SetGridFlags (new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 3), GridFlags.Destructible);
		// Row 4 is Flyable from x = 0 to 4, and row 5 carries the band on from x = 4 to 8. The
		// crossing cell (3, 4) is both Flyable and Passable, so the Passable column at x = 3 stays
		// unbroken.
		gridLevel.SetGridFlags (new GridPos(0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(5, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(6, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 7), GridFlags.Destructible);
		// Worked route through orthogonal neighbours: start in the upper block, go down column x =
		// 3 from y = 1 to y = 7, then right along row 7 over x = 3 to 8. From there go down into
		// (6, 8) to (8, 8), which reaches the returned cell (7, 8).
		gridLevel.SetGridFlags (new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 8), GridFlags.Passable);
	

		// Returns the constant, not a value read from the grid; the two agree only because the
		// table was written to match.
		return objectPos;
	}
}
