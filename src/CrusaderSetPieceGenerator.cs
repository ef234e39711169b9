/*
 * Stamps a fixed 13 by 9 layout onto the grid level and returns (6,6) as the target cell. After
 * the base step and a grid reset, Generate gives each of the 117 cells one of Destructible,
 * Flyable or Passable, row by row from y 0 to y 8. The layout mirrors about column 6, so cell (x,
 * y) always carries the same flag as (12 - x, y). An edit to one side needs the matching edit on
 * the other side to keep that symmetry.
 */
using UnityEngine;

public class CrusaderSetPieceGenerator : GeneratorBase {

	/// <summary>
	/// 13 by 9 matches the x range 0 to 12 and the y range 0 to 8 that Generate writes.
	/// </summary>
	public CrusaderSetPieceGenerator(){
		xBlocks = 13;
		yBlocks = 9;
	}

	public override GridPos Generate(GridLevel _gridLevel){

		GridPos targetPos = base.Generate( _gridLevel );
		// The base result is discarded; (6,6) is the only Passable cell in row 6 and lies next to
		// the Passable cell (6,5).
		targetPos = new GridPos(6, 6);

		// The reset comes before the writes, so they start from the reset state and not from
		// whatever an earlier layout left.
		gridLevel.ResetGrid();

		// Row 0 is a Flyable strip between Destructible corners at x 0 and x 12.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Destructible );

		// Row 1 is Passable at even x from 2 to 10 and Flyable at odd x, so no two of its Passable
		// cells touch side by side, and the all-Flyable row 2 separates them from row 3.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Destructible );

		// Row 2 is Flyable across all 13 cells.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Flyable );

		// Row 3 is Passable at x 1, 3 to 9 and 11, with Flyable at 0, 2, 10 and 12, so (1,3) and
		// (11,3) are cut off from the central run within this row.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Flyable );

		// Row 4 narrows the Passable run to x 4 to 8, with Flyable cells on both sides.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Flyable );

		// Row 5 repeats the x 4 to 8 run and adds lone Passable cells at x 2 and x 10. Together
		// with rows 3 and 4, it forms a 5 by 3 Passable block at x 4 to 8 that leads to the
		// target.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible );

		// The target (6,6) is Passable, while (5,6), (7,6) and (6,7) are Destructible, so among
		// Passable cells the target is reached only from (6,5).
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible );

		// Rows 7 and 8 are fully Destructible and close the layout on the high-y side.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible );

		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Destructible );

		// Returns (6,6) whatever the base step produced.
		return targetPos;

	}

}
