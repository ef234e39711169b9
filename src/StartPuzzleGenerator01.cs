/// <summary>
/// Defines a fixed 8 by 8 level whose only floor is an L-shaped corridor. Generate calls the base
/// Generate, replaces its start with (1, 6), calls ResetGrid on the inherited gridLevel field, then
/// flags each of the 64 cells: Passable on the corridor and Destructible everywhere else. No cell
/// gets TrapFlags.
/// </summary>
public class StartPuzzleGenerator01 : GeneratorBase {

	/// <summary>
	/// 8 by 8 matches the x and y range 0 to 7 of the SetGridFlags calls in Generate; resizing
	/// means rewriting that list.
	/// </summary>
	public StartPuzzleGenerator01() : base() {
		xBlocks = 8;
		yBlocks = 8;
	}

	public override GridPos Generate (GridLevel _gridLevel) {

		// The position it returns is replaced on the next statement, so only its side effects
		// matter here.
		GridPos playerStart = base.Generate(_gridLevel);

		// (1, 6) is the west end of the corridor. From there it runs east along row 6 to (6, 6),
		// then along column 6 to (6, 1): 11 Passable cells in all, since the row's 6 and the
		// column's 6 share the corner.
		playerStart = new GridPos(1, 6);

		// Placed before any SetGridFlags call; moved after them it would act on the finished
		// layout.
		gridLevel.ResetGrid();

		// Row 0 is Destructible across all eight cells, which closes the column-6 corridor beyond
		// (6, 1).
		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 1), GridFlags.Destructible);
		// (6, 1) is the far end of the corridor; its neighbours (5, 1), (7, 1) and (6, 0) are all
		// Destructible.
		gridLevel.SetGridFlags (new GridPos (6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 6), GridFlags.Destructible);
		// From (1, 6) to (6, 6) the row is Passable, while (0, 6) and (7, 6) close it at the
		// border.
		gridLevel.SetGridFlags (new GridPos (1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 6), GridFlags.Passable);
		// (6, 6) is the corner where row 6 turns into column 6, which continues toward y = 1.
		gridLevel.SetGridFlags (new GridPos (6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 6), GridFlags.Destructible);
		// Row 7 is Destructible across, so no corridor cell lies on the grid's border.
		gridLevel.SetGridFlags (new GridPos (0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7, 7), GridFlags.Destructible);

		// Returns (1, 6), not the base result.
		return playerStart;
	}	
}
