/// <summary>
/// Builds a fixed 10 by 10 set piece instead of a generated layout. The constructor fixes the block
/// counts, and Generate clears the level's grid, writes one flag to each of the 100 cells in turn
/// and returns the hard-coded start cell (5, 6). The calls are grouped by the second GridPos
/// coordinate, 0 to 9, and each group runs the first coordinate from 0 to 9. The result is three
/// nested bands: an outer frame of 50 Destructible cells, a ring of 26 Flyable cells inside it, and
/// a core of 24 Passable cells that holds the start.
/// </summary>
public class PenDragonSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The 10 by 10 block counts must agree with the hand-written table in Generate, which covers
	/// coordinates 0 to 9 on both axes. Changing one without the other leaves the declared size and
	/// the written cells out of step.
	/// </summary>
	public PenDragonSetPieceGenerator()
	{
		xBlocks = 10;
		yBlocks = 10;
	}

	/// <summary>
	/// Gives back only the start position. The layout is produced as side effects on the inherited
	/// gridLevel member, which every call below uses in place of the _gridLevel parameter.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call runs before any cell is written, so whatever GeneratorBase does with
		// _gridLevel happens first. The position it returns is kept only until the next line
		// replaces it.
		var startPos = base.Generate(_gridLevel);
		// This is the fixed start cell. It is written as Passable further down, inside the central
		// core.
		startPos = new GridPos(5, 6);

		// The reset comes before every SetGridFlags call. If it were moved after them, it would
		// act on the finished table.
		gridLevel.ResetGrid();
		// Second coordinate 0: all ten cells are Destructible, forming one edge of the frame.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible);

		// The Flyable ring begins here, with first coordinates 2 to 6. Cells 0 to 1 and 7 to 9
		// stay Destructible.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible);

		// The Passable core starts here with first coordinates 3 to 5, bordered by Flyable cells
		// at 1, 2 and 6.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
		
		// Groups 4 and 5 are the widest part of the core, five Passable cells each from 2 to 6.
		// Flyable cells at 1 and 7 close them off.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		// This is the returned start cell, so it has to stay Passable. Its core spans 24 cells
		// across groups 2 to 7, sized 3, 4, 5, 5, 4 and 3. Each of those cells has only Passable
		// or Flyable cells as orthogonal neighbours.
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
		
		// This is the last Flyable stretch, from 3 to 7, which closes the ring on this side.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);

		// The opposite edge is again all Destructible and completes the 50-cell frame.
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);

		// Returns the fixed (5, 6), not the value the base call produced.
		return startPos;
	}
}
