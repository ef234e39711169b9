/// <summary>
/// Defines a fixed 7 by 7 level. The constructor sets the grid size. Generate calls the base
/// Generate, replaces the start it returns with (0, 3), calls ResetGrid on the inherited gridLevel
/// field, then writes a flag to each cell and returns that start. Apart from the base call, the
/// layout does not depend on the _gridLevel argument and is the same on every call.
/// </summary>
public class SokobanPuzzleGenerator06 : GeneratorBase {

	/// <summary>
	/// xBlocks and yBlocks give the 7 by 7 size, and the SetGridFlags calls in Generate name
	/// exactly the cells with x and y from 0 to 6, so changing either value means editing that list
	/// to match.
	/// </summary>
	public SokobanPuzzleGenerator06() : base() {
		xBlocks = 7;
		yBlocks = 7;
	}

	/// <summary>
	/// Builds a fixed 7x7 layout: a plus-shaped floor through the centre, trap cells at the
	/// four arm ends and Destructible walls elsewhere. Every one of the 49 cells is assigned, so no
	/// cell keeps whatever state ResetGrid leaves.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {

		// The position it returns is overwritten two statements later, so only its side effects
		// reach the caller; the writes below go through the gridLevel field rather than the
		// _gridLevel parameter.
		GridPos playerStart = base.Generate(_gridLevel);

		// The start (0, 3) is itself set as a trap cell further down. Changing either the
		// start or that cell changes what the player stands on at spawn.
		playerStart = new GridPos(0, 3);

		// Runs once, before all 49 cell writes; moved after them it would act on the finished
		// layout instead of on the empty one.
		gridLevel.ResetGrid();

		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		// Column 3 from (3, 1) to (3, 5) is the vertical arm of the plus, capped by the trap cells
		// at (3, 0) and (3, 6).
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.TrapFlags);
		// Row 3 from (1, 3) to (5, 3) is the horizontal arm. Together with the vertical arm,
		// sharing the centre (3, 3), that gives 9 Passable cells, 4 trap cells and 36 Destructible
		// ones.
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

		return playerStart;
	}
}
