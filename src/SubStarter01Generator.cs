/*
 * Builds a fixed 9 by 9 board and returns its centre cell (4,4) as the entrance. Generate calls
 * the base Generate with the level, resets the grid, then gives each of the 81 cells one flag
 * call, row by row. The layout nests three areas: a Destructible outer border, a one-cell-wide
 * Passable ring just inside it, and a Destructible wall around a 3 by 3 Passable room at x and y 3
 * to 5, which holds the entrance.
 */
using UnityEngine;

/// <summary>
/// Set-piece generator whose layout is fully fixed by the coordinates in Generate.
/// </summary>
public class SubStarter01Generator : GeneratorBase
{
	// ################################################## CONSTRUCTORS ################################################## //
	public SubStarter01Generator()
	{
		// The board fills x and y from 0 to 8, matching these 9 by 9 sizes; the hard-coded
		// entrance (4,4) is the centre only while both stay 9.
		this.xBlocks = 9;
		this.yBlocks = 9;
	}




	// ################################################## METHODS ################################################## //
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// INTIALIZE
		GridPos entrance = base.Generate(_gridLevel);
		// The entrance lies inside the enclosed room, so any path that moves between edge-sharing
		// cells must cross a Destructible cell to reach the outer ring; for example, going left
		// from (4,4) meets Passable (3,4), then Destructible (2,4), then the ring at (1,4).
		entrance = new GridPos(4,4);
		// As in the other set pieces, this follows base.Generate because this.gridLevel is used
		// from here on, and it precedes all flag calls so it cannot undo them.
		this.gridLevel.ResetGrid();

		// ## BOARD CREATION - CHANGE THE BOARD BELOW ##
		this.gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Destructible);
		// Row 1 is Passable from x = 1 to 7 and forms one side of the ring; the ring's other sides
		// are x = 1 and x = 7 in rows 2 to 6, and row 7.
		this.gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,1),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Passable);
		// Row 2 walls off the room on one side with Destructible cells at x = 2 to 6, leaving only
		// the ring cells at x = 1 and x = 7 open.
		this.gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Destructible);
		// In rows 3 to 5, x = 2 and x = 6 are Destructible and x = 3 to 5 are Passable, which
		// makes the 3 by 3 room holding the entrance.
		this.gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,3),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,3),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,6),GridFlags.Passable);
		// Row 6 repeats row 2, closing the room on the opposite side.
		this.gridLevel.SetGridFlags(new GridPos(2,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,7),GridFlags.Destructible);
		// Row 7 is the last Passable side of the ring, and row 8 below completes the outer border,
		// giving 81 flag calls for 81 cells.
		this.gridLevel.SetGridFlags(new GridPos(1,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,7),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8,8),GridFlags.Destructible);

		//	RETURN THE ENTRANCE
		return entrance;
	}
}
