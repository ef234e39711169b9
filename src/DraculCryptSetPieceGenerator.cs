/*
 * Builds a fixed 11 by 11 layout on the grid it is given and returns where play starts. Generate
 * first calls the base Generate, then works only through the inherited gridLevel field: it clears
 * the grid, gives each of the 121 cells exactly one flag through its own SetGridFlags call, and
 * returns (5,1). The result is a Destructible outer ring around a 9 by 9 interior. That interior
 * is Passable except for four 2 by 2 Flyable blocks, giving 40 Destructible, 65 Passable and 16
 * Flyable cells.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own, and every cell it sets is hard-coded, so each call to Generate writes
/// the same layout.
/// </summary>
public class DraculCryptSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The grid size set here must match the coordinates written in Generate, which run from 0 to
	/// 10 on both axes. A larger size would leave cells that no call sets, and a smaller one would
	/// make calls name cells beyond the grid's edge.
	/// </summary>
	public DraculCryptSetPieceGenerator()
	{
		xBlocks = 11;
		yBlocks = 11;
	}

	/// <summary>
	/// The _gridLevel argument is only handed to the base call. Every later call uses the inherited
	/// gridLevel field, which this method never assigns, so those calls reach the argument's grid
	/// only if the base call has stored it there.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Whatever position the base call returns is discarded, because the next assignment
		// replaces it with a fixed start.
		GridPos startPosition = base.Generate(_gridLevel);

		//Determine start / end position
		startPosition = new GridPos( 5, 1 );
		
		//Setup all grids to not passable, flyable or destructible
		gridLevel.ResetGrid();

		//Set all grid sto the correct flags
		gridLevel.SetGridFlags( new GridPos( 0, 0), GridFlags.Destructible);
		// Row 0 is all Destructible, as are row 10 and columns 0 and 10, so the border is a closed
		// ring of 40 cells around the interior.
		gridLevel.SetGridFlags( new GridPos( 1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 8, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 9, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos(10, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 1), GridFlags.Destructible);
		// Row 1 is the first interior row. Columns 1 to 9 are Passable and include the start cell
		// (5,1), so the start lies against the ring in the middle of this row.
		gridLevel.SetGridFlags( new GridPos( 1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 8, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 9, 1), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 2), GridFlags.Passable);
		// Rows 2, 3, 7 and 8 repeat one pattern: columns 2, 3, 7 and 8 are Flyable and the rest of
		// the interior is Passable. This makes four 2 by 2 Flyable blocks that mirror each other
		// about the centre cell (5,5). Columns 1, 4 to 6 and 9 stay Passable in these rows, which
		// leaves open lanes between and around the blocks.
		gridLevel.SetGridFlags( new GridPos( 2, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 3, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 8, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 9, 2), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 3, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 8, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 9, 3), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 4), GridFlags.Destructible);
		// Rows 4 to 6 are fully Passable inside the ring, forming an open band across the middle
		// between the upper and lower pairs of Flyable blocks.
		gridLevel.SetGridFlags( new GridPos( 1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 9, 4), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 9, 5), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 8, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 9, 6), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 3, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 8, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 9, 7), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 3, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 8, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags( new GridPos( 9, 8), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 9), GridFlags.Destructible);
		// Row 9 is the last interior row and, like row 1, is Passable from column 1 to 9. Together
		// with columns 1 and 9, this gives a Passable lane along the whole inner edge of the ring.
		gridLevel.SetGridFlags( new GridPos( 1, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 2, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 3, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 4, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 5, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 6, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 7, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 8, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos( 9, 9), GridFlags.Passable);
		gridLevel.SetGridFlags( new GridPos(10, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 0, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 1, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 2, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 3, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 4, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 5, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 6, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 7, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 8, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos( 9, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags( new GridPos(10, 10), GridFlags.Destructible);

		// Returns the fixed start (5,1), which was set Passable in row 1. Moving the start onto a
		// Flyable or Destructible cell would place it on a cell that is not Passable.
		return startPosition;
	}
}
