/*
 * Lays out a fixed 9 by 9 set piece on the level grid. After the base generator runs, the grid is
 * reset and each of the 81 cells receives one hard-coded GridFlags value. The cells are written
 * row by row from y = 0 to y = 8, with x from 0 to 8 inside each row. The method returns the fixed
 * cell (4, 7), which the table marks Passable, in place of the position the base call produced.
 */
using UnityEngine;

public class GnomeSetPieceGenerator : GeneratorBase
{
	public GnomeSetPieceGenerator ()
	{
		// The table in Generate uses x and y from 0 to 8 only, so it matches these 9 by 9
		// dimensions; changing either value means rewriting the table to cover the new size.
		xBlocks			= 9;
		yBlocks			= 9;
	}

	override public GridPos Generate (GridLevel _gridLevel)
	{
		// The base result is overwritten on the next line, but the call still runs first; all flag
		// writes below go through the inherited gridLevel member, not the _gridLevel argument.
		GridPos objectPos	= base.Generate (_gridLevel);
		// (4, 7) sits on column x = 4, which is Passable in every row from y = 1 to y = 8.
		objectPos			= new GridPos(4, 7);
		
		// Reset comes before the table so that the flags are applied to a reset grid rather than
		// on top of an earlier layout.
		gridLevel.ResetGrid();
		// Row 0 is Flyable at both ends and Destructible from x = 2 to 5. Flags are combined with
		// |, so one call can give a cell several of them.
		gridLevel.SetGridFlags (new GridPos(0, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 0), GridFlags.Flyable);
		// Rows 1 to 3 hold the widest Passable area: x = 3 to 6 in row 1, then x = 2 to 6 in row
		// 2, where (5, 2) is Passable but not Flyable and (7, 2) is Destructible, then x = 3 to 7
		// in row 3.
		gridLevel.SetGridFlags (new GridPos(0, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 1), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 2), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(8, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(7, 3), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(8, 3), GridFlags.Flyable);
		// Rows 4 to 6 narrow the Passable cells to x = 4 alone. Destructible cells sit beside it
		// at (1, 4), (5, 4), (6, 4), (2, 5) and (1, 6), and at (4, 6) the column drops Flyable.
		gridLevel.SetGridFlags (new GridPos(0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(4, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(7, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(3, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(4, 5), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(6, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(6, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 6), GridFlags.Flyable);
		// Rows 7 and 8 end the column in a Passable-only pocket, x = 3 to 5 and then x = 4 to 5,
		// ringed by Flyable cells.
		gridLevel.SetGridFlags (new GridPos(0, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(0, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(1, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(2, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(3, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(6, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(7, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos(8, 8), GridFlags.Flyable);
	

		// Returns the constant set above, not a value read from the grid, so the two stay
		// consistent only by hand.
		return objectPos;
	}
}
