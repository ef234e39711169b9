/// <summary>
/// Builds one fixed 7 by 10 layout and returns (5,8) as its anchor. Generate calls the base
/// Generate, resets the grid and then writes one flag per cell, row by row, for 70 calls in all.
/// Rows 0 to 6 form a 5 by 5 Passable field (x=1..5, rows 1..5) ringed by Flyable cells. Rows 7 to
/// 9 hold a small Passable pocket walled in by Destructible cells. Row 6 is all Flyable, so no
/// Passable cell of the upper field sits directly next to one in the lower pocket.
/// </summary>
public class HitBallSetPieceGenerator : GeneratorBase {
	
	/// <summary>
	/// 7 by 10 matches the coordinates written in Generate, where x runs from 0 to 6 and the row
	/// from 0 to 9.
	/// </summary>
	public HitBallSetPieceGenerator () {
		xBlocks = 7;
		yBlocks = 10;
	}
	
	public override GridPos Generate (GridLevel _gridLevel) {
		GridPos mapCenter = base.Generate (_gridLevel);
		// (5,8) is the Passable cell at the right end of row 8's run from x=1 to 5. Any new anchor
		// has to stay inside x 0..6 and rows 0..9.
		mapCenter = new GridPos (5, 8);

		gridLevel.ResetGrid ();

		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (5, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (6, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 5), GridFlags.Flyable);
		// Row 6 is all Flyable and separates the upper field from the lower pocket.
		gridLevel.SetGridFlags (new GridPos (0, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (4, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (6, 6), GridFlags.Flyable);
		// Row 7 opens the lower pocket. It is Passable only at x=2..4, so it is narrower than row
		// 8 below it (x=1..5).
		gridLevel.SetGridFlags (new GridPos (0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 8), GridFlags.Destructible);
		// Row 9 is all Destructible and closes the pocket from below. Together with (0,7), (1,7),
		// (5,7), (6,7), (0,8) and (6,8), it surrounds every Passable cell of rows 7 and 8. That
		// leaves only the Flyable row 6 above x=2..4.
		gridLevel.SetGridFlags (new GridPos (0, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 9), GridFlags.Destructible);
		
		// Always (5,8), whatever the base call returned.
		return mapCenter;
	}

}
