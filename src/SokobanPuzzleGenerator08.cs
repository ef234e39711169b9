/// <summary>
/// Defines a fixed 7 by 7 level built around the centre (3, 3). The constructor sets the size, and
/// Generate calls the base Generate, replaces its start with (0, 3), calls ResetGrid on the
/// gridLevel field and flags each of the 49 cells. The layout follows the Manhattan distance d = |x
/// - 3| + |y - 3|. Cells with d up to 1 are Passable, the four axis cells at d = 2 are traps, the
/// other d = 2 cells and all cells with d of 4 or more are Destructible, and every d = 3 cell is
/// Passable.
/// </summary>
public class SokobanPuzzleGenerator08 : GeneratorBase {

	/// <summary>
	/// The 7 by 7 size matches the coordinates 0 to 6 used by the SetGridFlags calls, so changing
	/// it means changing that list too.
	/// </summary>
	public SokobanPuzzleGenerator08() : base() {
		xBlocks = 7;
		yBlocks = 7;
	}

	/// <summary>
	/// Builds a fixed 7x7 layout. Trap cells at (1, 3), (5, 3), (3, 1) and (3, 5) are the gates
	/// that link the floor cells at the edge midpoints to the floor around the centre.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {

		// Its return value is overwritten below; the cell writes then go through the inherited
		// gridLevel field, not the _gridLevel parameter.
		GridPos playerStart = base.Generate(_gridLevel);

		// (0, 3) is set Passable below, on the left edge. Cell (1, 3) next to it is a trap cell, so
		// the first step to the right meets a gate.
		playerStart = new GridPos(0, 3);

		// Placed before any SetGridFlags call; moved after them it would act on the finished
		// layout.
		gridLevel.ResetGrid();

		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		// (2, 1) has d = 3. Its other orthogonal neighbours (2, 0), (1, 1) and (2, 2) are
		// Destructible, so, like each of the 12 cells on the d = 3 ring, it touches the rest of
		// the floor only through a trap cell.
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		// The four trap cells at (3, 1), (1, 3), (5, 3) and (3, 5) are the only cells joining the
		// edge-midpoint floor to the inner floor.
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		// (3, 2), together with (2, 3), (4, 3), (3, 4) and the centre (3, 3), forms the inner
		// floor at d up to 1, which the four trap cells border on each side.
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.TrapFlags);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

		return playerStart;
	}
}
