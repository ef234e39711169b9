/*
 * Lays out a fixed 13 by 9 set piece on the level grid. After the base generator runs, the grid is
 * reset and each of the 117 cells receives a hard-coded GridFlags value. The cells are written row
 * by row from y = 0 to y = 8, with x from 0 to 12 inside each row. Two Passable areas, a pocket on
 * the left and an open area at the top right, are linked through a channel of cells that are both
 * Flyable and Passable. The bottom three rows are solid Destructible, and the method returns the
 * fixed corner cell (12, 0) instead of the base call's position.
 */
using UnityEngine;

public class HalflingSetPieceGenerator : GeneratorBase
{
	public HalflingSetPieceGenerator ()
	{
		// The table in Generate covers x from 0 to 12 and y from 0 to 8, matching these sizes;
		// changing them means rewriting the table.
		xBlocks			= 13;
		yBlocks			= 9;
	}

	override public GridPos Generate (GridLevel _gridLevel)
	{
		// The base call runs first and its result is discarded on the next line; the writes below
		// go through the inherited gridLevel member rather than the _gridLevel argument.
		GridPos objectPos	= base.Generate (_gridLevel);
		// (12, 0) is the last cell of row 0. It belongs to the open Passable area that spans x = 6
		// to 12 in row 0 and narrows row by row to x = 11 and 12 in row 3.
		objectPos			= new GridPos(12, 0);
		
		// Reset precedes the table, so the flags below are not laid over an earlier layout.
		gridLevel.ResetGrid();
		// Row 0 is Destructible from x = 0 to 5 and Passable from x = 6 to the returned corner.
		gridLevel.SetGridFlags (new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(9, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(10, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(11, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(12, 0), GridFlags.Passable);
		// Rows 1 to 4 hold the left Passable pocket: x = 2 to 4 in rows 1 and 4, and x = 1 to 5 in
		// rows 2 and 3. Destructible cells enclose it at x = 0 and in a wall two cells wide
		// between x = 5 and x = 7.
		gridLevel.SetGridFlags (new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(9, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(10, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(11, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(12, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(9, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(10, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(11, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(12, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 3), GridFlags.Destructible);
		// (8, 3) starts the channel of cells that are both Flyable and Passable. Together with (7,
		// 4), (8, 4) and row 5 from x = 3 to 7, these are the only Flyable cells in the layout,
		// and Destructible cells flank them.
		gridLevel.SetGridFlags (new GridPos(8, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(9, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(12, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(9, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(12, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 5), GridFlags.Destructible);
		// Worked route through orthogonal neighbours: from the pocket at (3, 4) go down to (3, 5),
		// then right along row 5 to (7, 5). Go up to (7, 4), right to (8, 4), and up through (8,
		// 3) to Passable (8, 2). From there cross the open area to (12, 0).
		gridLevel.SetGridFlags (new GridPos(3, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(9, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(12, 5), GridFlags.Destructible);
		// Rows 6 to 8 are Destructible in all 13 columns, 39 cells, so the lower third offers no
		// Passable or Flyable cell.
		gridLevel.SetGridFlags (new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(9, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(12, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(9, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(12, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(9, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(10, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(11, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(12, 8), GridFlags.Destructible);
	

		// Returns the constant, not a value read from the grid; it matches the table only because
		// (12, 0) was set Passable above.
		return objectPos;
	}
}
