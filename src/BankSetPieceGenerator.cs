/*
 * Stamps a fixed 6 by 6 layout onto the grid level and returns (2,0) as the target cell. Generate
 * runs the base step, resets the grid, then sets each of the 36 cells explicitly to Destructible
 * or Passable, so no cell is left in its reset state.
 */
using UnityEngine;

public class BankSetPieceGenerator : GeneratorBase {

	/// <summary>
	/// The 6 by 6 size matches the coordinates 0 to 5 that Generate writes on both axes.
	/// </summary>
	public BankSetPieceGenerator(){
		xBlocks = 6;
		yBlocks = 6;
	}

	public override GridPos Generate(GridLevel _gridLevel){

		GridPos targetPos = base.Generate( _gridLevel );
		// The base result is overwritten, so the returned target is always (2,0), a Passable cell
		// in row 0.
		targetPos = new GridPos(2, 0);

		// The reset comes before the writes, so they start from the reset state and not from
		// whatever an earlier layout left.
		gridLevel.ResetGrid();

		// Column 2 is Passable in rows 0 and 1, which joins the target (2,0) to the all-Passable
		// row 2.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible );

		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible );

		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable );

		// From row 2, Passable cells run up column 0 to row 5, and through (4,3) to (4,4), (3,4)
		// and (2,4); every other cell here is Destructible.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible );

		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible );

		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible );

		return targetPos;

	}

}
