/// <summary>
/// Builds a fixed 15 by 15 set piece. The constructor sets the block counts, and Generate clears
/// the level's grid, writes flags to all 225 cells one by one and returns the hard-coded start (0,
/// 14). Most cells, 141 in all, get Destructible and Flyable combined with a bitwise OR. An
/// irregular patch of 80 cells that are only Flyable sits between second coordinates 2 and 11. Only
/// four cells are Passable: the start cell in one corner and a group of three in the opposite
/// corner, (13, 0), (14, 0) and (13, 1).
/// </summary>
public class SeaWarriorSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The 15 by 15 counts match the table in Generate, which runs both coordinates from 0 to 14.
	/// The two have to be changed together.
	/// </summary>
	public SeaWarriorSetPieceGenerator()
	{
		xBlocks = 15;
		yBlocks = 15;
	}

	/// <summary>
	/// Follows the same sequence as the 10 by 10 set piece: a base call, a fixed start, a reset,
	/// then one SetGridFlags call per cell. Every call goes through the inherited gridLevel member
	/// rather than the _gridLevel parameter.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call comes first, so its work on _gridLevel is done before the grid is touched.
		// The position it returns is overwritten on the next line.
		var startPos = base.Generate(_gridLevel);
		// The start is the corner cell (0, 14), which the last group below makes Passable.
		startPos = new GridPos(0, 14);

		// The reset precedes all writes. Each of the 225 coordinates then appears in exactly one
		// call below.
		gridLevel.ResetGrid();
		// Second coordinate 0: first coordinates 0 to 12 are Destructible and Flyable together.
		// The | builds one combined value, so such a cell carries both flags at once, unlike the
		// single-flag cells of the 10 by 10 set piece.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Destructible | GridFlags.Flyable);
		// These two cells, (13, 0) and (14, 0), together with (13, 1) two lines below, form the
		// second Passable group. Apart from one another, they touch only Destructible and Flyable
		// cells, so they are not joined to the start cell.
		gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Passable);

		// Second coordinate 1: every cell is Destructible and Flyable except (13, 1).
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Destructible | GridFlags.Flyable);
		// The neighbours of (13, 1) other than (13, 0) are (12, 1), (14, 1) and (13, 2), and all
		// three are Destructible and Flyable.
		gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(14, 1), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 2 holds the top of the Flyable-only patch, at first coordinates 5 to
		// 8.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible | GridFlags.Flyable);
		// These four cells are plain Flyable with no Destructible bit. The patch widens in the
		// next groups: 4 to 9 at coordinate 3, then 3 to 11 at coordinates 4 and 5.
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 2), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 3: six Flyable-only cells, from 4 to 9. First coordinates 0 to 3 and
		// 10 to 14 keep both flags.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 3), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 4: nine Flyable-only cells, from 3 to 11. First coordinates 0 to 2 and
		// 12 to 14 remain Destructible and Flyable.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 4), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 5 repeats the span of coordinate 4, from 3 to 11.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 5), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 6 is one of the two widest groups, Flyable-only from 2 to 12 (11
		// cells). That leaves two combined cells at each side.
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 6), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 7 has the same span as coordinate 6, from 2 to 12.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 7), GridFlags.Destructible | GridFlags.Flyable);

		// From here the patch narrows: 3 to 12 at coordinate 8, 3 to 11 at 9, 4 to 11 at 10 and 6
		// to 8 at 11. Added to the groups above, the Flyable-only cells total 4 + 6 + 9 + 9 + 11 +
		// 11 + 10 + 9 + 8 + 3 = 80.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 8), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 9: nine Flyable-only cells, from 3 to 11, with three combined cells on
		// each side.
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 9), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 10: eight Flyable-only cells, from 4 to 11. First coordinates 0 to 3
		// and 12 to 14 are combined.
		gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 10), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 11 is the last group with Flyable-only cells, only at 6, 7 and 8. Each
		// of them has a combined cell on the next group's side.
		gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 11), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 12: all 15 cells are combined, so a full group separates the patch
		// from the last two groups.
		gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 12), GridFlags.Destructible | GridFlags.Flyable);

		// Second coordinate 13 is also fully combined, and it holds (0, 13), one of the start
		// cell's two neighbours.
		gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 13), GridFlags.Destructible | GridFlags.Flyable);

		// This is the start cell returned by Generate and the only Passable cell in this group.
		// Its two neighbours, (1, 14) and (0, 13), are both Destructible and Flyable.
		gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
		// The other 14 cells of this group are combined. Across the whole table that gives 225 -
		// 80 Flyable-only - 4 Passable = 141 combined cells.
		gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(13, 14), GridFlags.Destructible | GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(14, 14), GridFlags.Destructible | GridFlags.Flyable);

		// Returns the fixed (0, 14), not the value the base call produced.
		return startPos;
	}
}
