/// <summary>
/// Lays out one fixed 14 by 14 grid: the constructor sizes the generator to 14 blocks each way, and
/// Generate runs the base step, clears the grid, then gives every one of the 196 cells its flags
/// with one explicit call per cell. Cells are set in groups of fourteen, with the second coordinate
/// fixed and the first counting 0 to 13, so each group is one row. Of the 196 cells, 162 get
/// Passable alone, 29 Destructible, 3 Passable with Flyable and 2 Flyable alone. The method always
/// returns (0,0), whatever base.Generate gave.
/// </summary>
public class EasyThiefGenerator : GeneratorBase {
    /// <summary>
    /// Sets the inherited xBlocks and yBlocks to 14, which matches the coordinates 0 to 13 used in
    /// Generate; the layout below covers exactly that range on each axis, so a size change here
    /// needs a matching change to the list of calls.
    /// </summary>
    public EasyThiefGenerator() {
		xBlocks = 14;
		yBlocks = 14;
	}
	/// <summary>
	/// Produces the same flags on every call, because no cell's flag depends on _gridLevel's
	/// contents, on base.Generate's result or on any computed value; only the order reset-then-set
	/// matters.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		// The position returned by base.Generate is stored but replaced on the next line, so only
		// what the base call does to inherited state carries over; every call below goes through
		// the inherited gridLevel field, not the _gridLevel parameter.
		GridPos _centralPosition = base.Generate(_gridLevel);
		// The result is pinned to the corner cell (0,0), which row 0 below makes Passable;
		// choosing another start cell means checking the flag it gets below, since for example
		// (2,0) is Flyable only.
		_centralPosition = new GridPos (0,0);
		// ResetGrid runs before any SetGridFlags call, so whatever it does to the cells happens
		// first and cannot undo the layout; moved after the calls, it would act on the finished
		// layout instead.
		gridLevel.ResetGrid ();
		// Row 0 has no Destructible cell: all fourteen cells are Passable except (2,0).
		gridLevel.SetGridFlags (new GridPos (0,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,0), GridFlags.Passable);
		// (2,0) and (2,1) are the only two cells given Flyable without Passable.
		gridLevel.SetGridFlags (new GridPos (2,0), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,0), GridFlags.Passable);
		// Row 1 holds two lone Destructible cells, at (4,1) and (12,1), and repeats the
		// Flyable-only cell in the third column at (2,1).
		gridLevel.SetGridFlags (new GridPos (0,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,1), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13,1), GridFlags.Passable);
		// GridFlags values are combined with bitwise OR here, so (0,2), (1,2) and (2,2) carry both
		// Passable and Flyable and are the only cells with two flags; with (2,0) and (2,1) above
		// they form an L of five Flyable cells in the top-left corner.
		gridLevel.SetGridFlags (new GridPos (0,2), GridFlags.Passable | GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1,2), GridFlags.Passable | GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2,2), GridFlags.Passable | GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,2), GridFlags.Passable);
		// (7,2) is the top arm of a plus of five Destructible cells centred on (7,3): (6,3), (7,3)
		// and (8,3) in row 3 and (7,4) in row 4 complete it.
		gridLevel.SetGridFlags (new GridPos (7,2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7,3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8,3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (9,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,3), GridFlags.Passable);
		// (2,4) is the top arm of a second plus centred on (2,5), completed by (1,5), (2,5), (3,5)
		// and (2,6); (7,4) in this row closes the plus around (7,3).
		gridLevel.SetGridFlags (new GridPos (0,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2,5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3,5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,5), GridFlags.Passable);
		// (11,6) is the top arm of a third plus centred on (11,7), completed by (10,7), (11,7),
		// (12,7) and (11,8); (2,6) in this row closes the plus around (2,5).
		gridLevel.SetGridFlags (new GridPos (0,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11,7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12,7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13,7), GridFlags.Passable);
		// (5,8) is the top arm of a fourth plus centred on (5,9), completed by (4,9), (5,9), (6,9)
		// and (5,10); (6,8) sits beside it as one extra Destructible cell, and (11,8) closes the
		// plus around (11,7).
		gridLevel.SetGridFlags (new GridPos (0,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6,8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5,9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6,9), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,9), GridFlags.Passable);
		// Row 10 has a single Destructible cell, (5,10), the bottom arm of the plus around (5,9);
		// the other thirteen cells are Passable.
		gridLevel.SetGridFlags (new GridPos (0,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,10), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,10), GridFlags.Passable);
		// (1,11) is the only Destructible cell in row 11 and touches no other Destructible cell.
		gridLevel.SetGridFlags (new GridPos (0,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,11), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,12), GridFlags.Passable);
		// (10,12) and (11,12) sit directly above (10,13) and (11,13), so together with (9,13) the
		// bottom rows hold a block of five Destructible cells.
		gridLevel.SetGridFlags (new GridPos (10,12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11,12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12,12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,12), GridFlags.Passable);
		// Row 13 is the last row; its run of Destructible cells at (9,13), (10,13) and (11,13) is
		// the final part of the layout, and every cell of the 14 by 14 grid has been set exactly
		// once by the end of it.
		gridLevel.SetGridFlags (new GridPos (0,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9,13), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (10,13), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11,13), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12,13), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13,13), GridFlags.Passable);
		// Returns (0,0), the value set before the layout, whatever base.Generate returned and
		// whatever the layout holds.
		return _centralPosition;
	}
}
