public class SokobanPuzzleGenerator07 : GeneratorBase {

	public SokobanPuzzleGenerator07() : base() {
		xBlocks = 5;
		yBlocks = 5;
	}

	/// <summary>
	/// Builds a fixed 5x5 layout. Rows 3 and 4 are fully open, row 2 is trap cells except for a
	/// Destructible centre, and rows 0 and 1 form a small open pocket.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {

		// The base call runs first; its returned start is then overwritten.
		GridPos playerStart = base.Generate(_gridLevel);

		// (2, 4) is in the fully Passable bottom row, so the player begins on open floor below the
		// trap row 2.
		playerStart = new GridPos(2, 4);

		// Clears the grid so that only the 25 cells written below decide the layout.
		gridLevel.ResetGrid();

		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		// Only the centre of this row is Destructible. Reaching the upper pocket at (2, 0) to (3,
		// 1) means crossing one of the four trap cells.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);


		return playerStart;
	}
}
