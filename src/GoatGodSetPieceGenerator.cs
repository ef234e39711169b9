/*
 * Lays out a fixed 5 by 5 set piece. After the base generator runs, the grid is reset and each of
 * the 25 cells gets hard-coded GridFlags, row by row from y = 0 to y = 4. The method then returns
 * (0, 2), a Passable cell, rather than the base result.
 */
using UnityEngine;

public class GoatGodSetPieceGenerator : GeneratorBase
{
	public GoatGodSetPieceGenerator ()
	{
		xBlocks			= 5;
		yBlocks			= 5;
	}

	override public GridPos Generate (GridLevel _gridLevel)
	{
		GridPos objectPos	= base.Generate (_gridLevel);
		// (0, 2) is the middle of the left edge, which opens onto the Passable inner 3 by 3 block.
		objectPos			= new GridPos(0, 2);
		
		gridLevel.ResetGrid();
		// The layout mirrors on both axes. Corners are Flyable and Passable, the two cells beside
		// each corner along an edge are Destructible, and each edge midpoint is Passable.
		gridLevel.SetGridFlags (new GridPos(0, 0), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 0), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(4, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(0, 4), GridFlags.Flyable | GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos(4, 4), GridFlags.Flyable | GridFlags.Passable);
	

		return objectPos;
	}
}
