/// <summary>
/// Defines a fixed 5 by 5 level with no trap cells. Generate calls the base Generate, replaces its
/// start with (0, 0), calls ResetGrid on the gridLevel field and flags all 25 cells: 19 Passable
/// and 6 Destructible.
/// </summary>
public class TutorialPuzzleGenerator01 : GeneratorBase {

	public TutorialPuzzleGenerator01() : base() {
		xBlocks = 5;
		yBlocks = 5;
	}

	public override GridPos Generate (GridLevel _gridLevel) {

		GridPos playerStart = base.Generate(_gridLevel);

		// From (0, 0) the floor runs east along row 0 to (4, 0), along column 4 through (4, 1) to
		// row 4, and back west along row 4.
		playerStart = new GridPos(0, 0);

		gridLevel.ResetGrid();

		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Passable);

		// Row 1 is Destructible from x = 0 to 3, so (4, 1) is the only open cell between row 0 and
		// the rest of the floor.
		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Passable);
		// (3, 2) and (3, 3) cut the 3 by 2 block from (0, 2) to (2, 3) off from column 4, leaving
		// row 4 as its only way in.
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 3), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 4), GridFlags.Passable);

		return playerStart;
	}	
}
