/*
 * Builds a fixed layout 7 cells wide and 20 tall and returns the start cell (3,17). After the base
 * call, Generate clears the grid through the inherited gridLevel field and gives each of the 140
 * cells one flag through its own SetGridFlags call. Every cell is Flyable except a 3 by 3 Passable
 * block in rows 2 to 4, a Passable corridor one cell wide in column 3 from row 5 to 15, a single
 * Destructible cell at (3,16), and a three-cell Passable strip in row 17 that holds the start.
 */
using UnityEngine;

/// <summary>
/// Keeps no state of its own, so each call to Generate writes the same layout.
/// </summary>
public class DragonIsleGenerator : GeneratorBase
{
	/// <summary>
	/// The sizes must agree with Generate, whose coordinates run from 0 to 6 across and 0 to 19
	/// down. With a wider or taller grid some cells would get no call, and with a smaller one some
	/// calls would name cells beyond it.
	/// </summary>
	public DragonIsleGenerator()
	{
		xBlocks = 7;
		yBlocks = 20;
	}

	/// <summary>
	/// Only the base call receives _gridLevel. The rest go through the inherited gridLevel field,
	/// which this method never assigns, so they act on the argument's grid only if the base call
	/// has stored it there.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The position returned here is overwritten just below, so only the fixed start reaches
		// the caller.
		GridPos startPosition = base.Generate(_gridLevel);

		//Determine start / end position
		startPosition = new GridPos(3,17);
		
		//Setup all grids to not passable, flyable or destructible
		gridLevel.ResetGrid();

		//Set all grid sto the correct flags
		gridLevel.SetGridFlags( new GridPos(0,0), GridFlags.Flyable);
		// Rows 0 and 1 are Flyable across all seven columns, so two rows separate the Passable
		// block below them from the top edge.
		gridLevel.SetGridFlags( new GridPos(1,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(4,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,0), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(4,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,1), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,2), GridFlags.Flyable);
		// Rows 2 to 4 share one pattern: columns 2 to 4 are Passable and columns 0, 1, 5 and 6 are
		// Flyable. This forms a 3 by 3 Passable block centred on (3,3).
		gridLevel.SetGridFlags( new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(5,2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(5,3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,4), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,4), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(3,4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(5,4), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,4), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,5), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,5), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,5), GridFlags.Flyable);
		// From row 5 through row 15, only column 3 is Passable, with Flyable cells on both sides.
		// These 11 cells form a corridor one cell wide that joins the block at its middle column
		// cell (3,4).
		gridLevel.SetGridFlags( new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,5), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,5), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,5), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,6), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,9), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,10), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,10), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,11), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,11), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,12), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,12), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,13), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,13), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,14), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,14), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,15), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,15), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,16), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,16), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,16), GridFlags.Flyable);
		// This is the only cell in row 16 that is not Flyable, and the only Destructible cell in
		// the whole layout. It lies between the corridor's end (3,15) and the start (3,17), so no
		// Passable cell joins those two Passable cells.
		gridLevel.SetGridFlags( new GridPos(3,16), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos(4,16), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,16), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,16), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,17), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,17), GridFlags.Flyable);
		// Row 17 matches the block's width, with columns 2 to 4 Passable. The start (3,17) is the
		// middle cell of this strip, directly below the Destructible cell.
		gridLevel.SetGridFlags( new GridPos(2,17), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(3,17), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(4,17), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(5,17), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,17), GridFlags.Flyable);
		// Rows 18 and 19 are Flyable across the full width, like rows 0 and 1, so two Flyable rows
		// lie beyond the start strip.
		gridLevel.SetGridFlags( new GridPos(0,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(4,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,18), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(0,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(1,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(2,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(3,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(4,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(5,19), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos(6,19), GridFlags.Flyable);

		// Returns the fixed start (3,17), which lies in the Passable strip of row 17. If either
		// the strip or the start is moved without the other, the start will no longer be in the
		// strip.
		return startPosition;
	}
}
