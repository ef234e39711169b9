/*
 * Writes one fixed 20 by 20 layout into the grid and returns the position (8,8); nothing in it is
 * computed or random, so every call produces the same map. Generate calls the base implementation,
 * resets the grid, then sets a single GridFlags value on each cell, row by row from y 0 to 19 with
 * x rising from 0 to 19 inside each row. The layout is mirrored on both axes: row y equals row 19
 * - y, and cell x equals cell 19 - x. Passable cells form nine separate groups: one central, four
 * at the edge midpoints and four near the corners. Each group is rimmed by Destructible cells, and
 * Flyable cells fill every cell between the groups. Of the 400 cells, 136 are Passable, 44
 * Destructible and 220 Flyable.
 */
using UnityEngine;

/// <summary>
/// Generator whose Generate override writes only literal coordinates and literal flags, so the map
/// and the returned position cannot vary between calls, whatever grid it is handed.
/// </summary>
public class TikkiTookiSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// Only sets the inherited grid dimensions; the layout itself is written later, in Generate.
	/// </summary>
	public TikkiTookiSetPieceGenerator()
	{
		// The layout below uses x 0 through 19, exactly these 20 columns. A smaller value would
		// leave calls naming coordinates outside the grid, and a larger one would leave columns
		// that no call sets.
		xBlocks = 20;
		// The same holds for rows, y 0 through 19. The vertical mirror, where row y equals row 19
		// - y, also depends on this height being 20.
		yBlocks = 20;
	}
	/// <summary>
	/// Passes _gridLevel to the base implementation and never reads it again; every later write
	/// goes through the inherited gridLevel field. The result is always the position (8,8).
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call still runs, but the position it returns is discarded by the next line.
		GridPos ret = base.Generate(_gridLevel);

		// (8,8) lies in the widest band of the central group and is set Passable below; see the
		// call for that cell in row 8.
		ret = new GridPos(8, 8);

		// Must run before the SetGridFlags calls so it cannot undo them. Each of the 400 cells
		// below is named in exactly one call, 20 per row, so no cell is written twice and no cell
		// is skipped.
		gridLevel.ResetGrid();											
		// Row 0, mirrored by row 19: Flyable except x 8 to 11, where x 9 and 10 are Passable and x
		// 8 and 11 are Destructible. These are the top corners of the 4 by 4 group spanning x 8 to
		// 11, y 0 to 3. The x mirror holds: 19 - 8 = 11, and both ends are Destructible.
		gridLevel.SetGridFlags(new GridPos( 0,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  0), GridFlags.Flyable);
		// Row 1, mirrored by row 18: x 8 to 11 are all Passable, the full open width of the top
		// group. Flyable runs of eight cells lie on both sides.
		gridLevel.SetGridFlags(new GridPos( 0,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  1), GridFlags.Flyable);
		// Row 2, mirrored by row 17: the top rows of the two upper corner groups appear at x 2 to
		// 5 and x 14 to 17. Each is Destructible at its ends and Passable inside, and x 8 to 11
		// stays fully Passable. The pairs x 0-1, 6-7, 12-13 and 18-19 are Flyable. As a mirror
		// check, x 2 and x 17 are both Destructible because 19 - 2 = 17.
		gridLevel.SetGridFlags(new GridPos( 0,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18,  2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  2), GridFlags.Flyable);
		// Row 3, mirrored by row 16: the corner groups are fully Passable across x 2 to 5 and x 14
		// to 17. The top group narrows back to Passable x 9 and 10 between Destructible x 8 and
		// 11, which closes its bottom corners.
		gridLevel.SetGridFlags(new GridPos( 0,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 15,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  3), GridFlags.Flyable);
		// Row 4, mirrored by row 15: x 6 to 13 form one Flyable run, so no Passable cell touches
		// the top group from below. The corner groups remain fully Passable over x 2 to 5 and x 14
		// to 17.
		gridLevel.SetGridFlags(new GridPos( 0,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 9,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 10,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 11,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 12,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 15,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  4), GridFlags.Flyable);
		// Row 5, mirrored by row 14: the last row of the upper corner groups, Destructible at x 2,
		// 5, 14 and 17 and Passable between them. With row 4, x 6 to 13 here make a two-row
		// Flyable band between the top group and the central group.
		gridLevel.SetGridFlags(new GridPos( 0,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3,  5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 9,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 10,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 11,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 12,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15,  5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18,  5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  5), GridFlags.Flyable);
		// Row 6, mirrored by row 13: the central group starts here with Passable x 9 and 10
		// between Destructible x 8 and 11, the same pattern as row 0. The cells directly above it,
		// x 9 and 10 in rows 4 and 5, are Flyable, so no Passable cell links it to the top group.
		gridLevel.SetGridFlags(new GridPos( 0,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  6), GridFlags.Flyable);
		// Row 7, mirrored by row 12: the central group widens by one cell on each side, to
		// Passable x 8 to 11 with Destructible x 7 and 12. The Destructible rim moves out one cell
		// per row from row 6 to row 8, which gives the group its slanted sides.
		gridLevel.SetGridFlags(new GridPos( 0,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 8,  7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 13,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  7), GridFlags.Flyable);
		// Row 8, mirrored by row 11: the central group is Passable over x 7 to 12, with
		// Destructible x 6 and 13. The left group at x 0 to 3 and the right group at x 16 to 19
		// begin with Destructible ends at x 0, 3, 16 and 19 and Passable cells inside. The Flyable
		// pairs x 4-5 and x 14-15 separate them from the centre.
		gridLevel.SetGridFlags(new GridPos( 0,  8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4,  8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 7,  8), GridFlags.Passable);
		// This is the cell Generate returns as ret, and it is Passable. Changing either this flag
		// or the literal in ret breaks that match.
		gridLevel.SetGridFlags(new GridPos( 8,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 13,  8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 14,  8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 17,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 19,  8), GridFlags.Destructible);
		// Row 9, mirrored by row 10, which is identical: the widest band. The central group is
		// Passable over x 6 to 13, and the left and right groups are fully Passable over x 0 to 3
		// and x 16 to 19. Only x 4-5 and x 14-15 are Flyable, and those four cells alone keep the
		// three groups apart along this row.
		gridLevel.SetGridFlags(new GridPos( 0,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 7,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 8,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 13,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 14,  9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 19,  9), GridFlags.Passable);
		// Row 10 repeats row 9 exactly; the horizontal mirror line runs between these two rows.
		gridLevel.SetGridFlags(new GridPos( 0,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 7,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 8,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 13,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 14,  10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 19,  10), GridFlags.Passable);
		// Row 11 copies row 8 and closes the left, central-band and right groups with Destructible
		// cells at x 0, 3, 6, 13, 16 and 19.
		gridLevel.SetGridFlags(new GridPos( 0,  11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4,  11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 7,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 8,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 13,  11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 14,  11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  11), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 17,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 19,  11), GridFlags.Destructible);
		// Row 12 copies row 7: the central group narrows to Passable x 8 to 11 between
		// Destructible x 7 and 12.
		gridLevel.SetGridFlags(new GridPos( 0,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  12), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 8,  12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  12), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 13,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  12), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  12), GridFlags.Flyable);
		// Row 13 copies row 6 and is the last row of the central group, with Passable x 9 and 10
		// between Destructible x 8 and 11. The group therefore spans y 6 to 13.
		gridLevel.SetGridFlags(new GridPos( 0,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  13), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  13), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  13), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  13), GridFlags.Flyable);
		// Row 14 copies row 5 and opens the lower corner groups at x 2 to 5 and x 14 to 17.
		// Together with row 15, x 6 to 13 form the Flyable band between the central group and the
		// bottom group.
		gridLevel.SetGridFlags(new GridPos( 0,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  14), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3,  14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  14), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 9,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 10,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 11,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 12,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  14), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15,  14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  14), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18,  14), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  14), GridFlags.Flyable);
		// Row 15 copies row 4: the lower corner groups are fully Passable, and x 6 to 13 are
		// Flyable.
		gridLevel.SetGridFlags(new GridPos( 0,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 9,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 10,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 11,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 12,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 15,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  15), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  15), GridFlags.Flyable);
		// Row 16 copies row 3: the bottom group begins at x 8 to 11 with Destructible corners at x
		// 8 and 11, and the corner groups are still fully Passable.
		gridLevel.SetGridFlags(new GridPos( 0,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  16), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  16), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 15,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18,  16), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  16), GridFlags.Flyable);
		// Row 17 copies row 2 and is the last row of the lower corner groups, Destructible at x 2,
		// 5, 14 and 17. The bottom group is Passable across x 8 to 11.
		gridLevel.SetGridFlags(new GridPos( 0,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  17), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5,  17), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  17), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16,  17), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17,  17), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18,  17), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  17), GridFlags.Flyable);
		// Row 18 copies row 1: only x 8 to 11 are Passable, and everything else is Flyable.
		gridLevel.SetGridFlags(new GridPos( 0,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  18), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  18), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  18), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  18), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  18), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  18), GridFlags.Flyable);
		// Row 19 copies row 0 and closes the bottom group with Destructible x 8 and 11 on the
		// grid's last row.
		gridLevel.SetGridFlags(new GridPos( 0,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 1,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 2,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 3,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 4,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 5,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 6,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 7,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 8,  19), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9,  19), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10,  19), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11,  19), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 13,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 14,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 15,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 16,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 17,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 18,  19), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos( 19,  19), GridFlags.Flyable);

		// Always (8,8), the Passable cell set in row 8, whatever base.Generate returned earlier.
		return ret;
	}
}
