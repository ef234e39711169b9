/// <summary>
/// Defines a fixed level 3 cells wide and 8 high that is a single corridor. Generate calls the base
/// Generate, replaces its start with (1, 0), calls ResetGrid on the gridLevel field and flags all
/// 24 cells: column 1 is Passable, and columns 0 and 2 are Destructible.
/// </summary>
public class TutorialPuzzleGenerator03 : GeneratorBase {

	/// <summary>
	/// xBlocks = 3 and yBlocks = 8 match x from 0 to 2 and y from 0 to 7 in the calls below, so the
	/// two values cannot be swapped without rewriting them.
	/// </summary>
	public TutorialPuzzleGenerator03() : base() {
		xBlocks = 3;
		yBlocks = 8;
	}

	public override GridPos Generate (GridLevel _gridLevel) {

		GridPos playerStart = base.Generate(_gridLevel);

		// (1, 0) is one end of the 8-cell corridor and (1, 7) the other; no cell has TrapFlags.
		playerStart = new GridPos(1, 0);

		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Destructible);

		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Destructible);

		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Destructible);

		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Destructible);

		gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.Destructible);
	
		gridLevel.SetGridFlags (new GridPos (0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 5), GridFlags.Destructible);
	
		gridLevel.SetGridFlags (new GridPos (0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 6), GridFlags.Destructible);
	
		gridLevel.SetGridFlags (new GridPos (0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 7), GridFlags.Destructible);

		return playerStart;
	}	
}
