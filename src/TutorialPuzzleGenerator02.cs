/// <summary>
/// Defines a fixed 5 by 5 level. Generate calls the base Generate, replaces its start with (2, 0),
/// calls ResetGrid on the gridLevel field and flags all 25 cells: all Passable except four
/// Destructible cells.
/// </summary>
public class TutorialPuzzleGenerator02 : GeneratorBase {

	public TutorialPuzzleGenerator02() : base() {
		xBlocks = 5;
		yBlocks = 5;
	}

	public override GridPos Generate (GridLevel _gridLevel) {

		GridPos playerStart = base.Generate(_gridLevel);

		// (2, 0) is the end of column 2, which stays Passable from y = 0 to 4 between the two
		// pillars.
		playerStart = new GridPos(2, 0);

		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Passable);
		// (1, 2) and (1, 3) form one 1 by 2 Destructible pillar and (3, 2) and (3, 3) the other.
		// The remaining 21 cells are Passable, and no cell gets TrapFlags.
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Passable);

		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Destructible);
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
