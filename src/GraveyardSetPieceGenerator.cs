/// <summary>
/// Builds one fixed 15 by 15 layout on a GridLevel and returns the anchor cell (12,11). The
/// constructor sets the block size. Generate calls the base Generate, resets the grid, then writes
/// one flag to each cell, row by row, and returns the anchor. As in this file's own comments, the
/// first GridPos coordinate is x along a row and the second is the row. Row 0 is a solid
/// Destructible edge, rows 1 to 6 mix Passable, Destructible and OneWayBlock cells, rows 7 to 12
/// add Flyable cells, and rows 13 and 14 are all Flyable. Every flag written here is a constant, so
/// the method writes the same layout on each call.
/// </summary>
public class GraveyardSetPieceGenerator : GeneratorBase {

	/// <summary>
	/// Sets the block size used by the base class. 15 by 15 matches the coordinates written in
	/// Generate, where x and the row both run from 0 to 14. If the layout grows or shrinks, these
	/// two values have to change with it.
	/// </summary>
	public GraveyardSetPieceGenerator () {
		xBlocks = 15;
		yBlocks = 15;
	}
	
	/// <summary>
	/// The parameter is passed only to base.Generate. Every write below goes through the inherited
	/// gridLevel member and comes after that base call. The result is a hard-coded anchor, not a
	/// computed centre.
	/// </summary>
	public override GridPos Generate (GridLevel _gridLevel) {
		// The value stored here is overwritten on the next line, so only the call itself matters,
		// not what it returns.
		GridPos mapCenter = base.Generate (_gridLevel);
		// The anchor (12,11) is one of the walkable OneWayBlock cells. If the layout is
		// edited, this position has to stay inside the 15 by 15 bounds.
		mapCenter = new GridPos (12, 11);

		// Called once, after the base call and before any cell is written, so all of the writes
		// below start from the reset grid.
		gridLevel.ResetGrid ();

		// Row 0: all 15 cells are Destructible and form the top edge. Each row is written as 15
		// calls with x going from 0 to 14, which makes 225 calls in all. Each cell of the 15 by 15
		// area is set exactly once, so keep to one call per cell when editing.
		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (9, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (10, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 0), GridFlags.Destructible);
		// Row 1: Destructible at x=0, 1 and 14, and Passable from x=2 to 13. This makes an open
		// corridor under the top edge. Its right end continues down through (13,2) and (13,3),
		// which are both Passable.
		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (14, 1), GridFlags.Destructible);
		// Row 2: the Destructible cells at x=0 and x=14 continue the side walls. These run down
		// column 0 to row 6 and down column 14 to row 8. Around the OneWayBlock pairs are Passable
		// cells at x=1, 5, 8, 12 and 13, plus a Destructible pair at x=6 and 7.
		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Passable);
		// The walkable OneWayBlock cells sit in pairs with a plain Destructible cell between
		// them, at x=2..4 and x=9..11 on rows 2 and 4. Rows 2 to 4 mirror each other around row 3.
		// Keep this symmetry when editing.
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 2), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (10, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11, 2), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (12, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (14, 2), GridFlags.Destructible);
		// Row 3 has no OneWayBlock cells. Its Destructible cells at x=2, 4, 9 and 11 sit between
		// the OneWayBlock cells of rows 2 and 4, so each of those columns reads OneWayBlock,
		// Destructible, OneWayBlock from row 2 to row 4. At x=3 and x=10, the columns holding the
		// Destructible middles of the pairs, this row is Passable.
		gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (10, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13, 3), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (14, 3), GridFlags.Destructible);
		// Row 4 repeats row 2's OneWayBlock cells at x=2, 4, 9 and 11 and its Destructible cells
		// at x=3 and 10. It is not a full copy, though: x=6 and 7 are Passable here where row 2
		// has Destructible, and x=13 is Destructible where row 2 has Passable.
		gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 4), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 4), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (10, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11, 4), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (12, 4), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (13, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 4), GridFlags.Destructible);
		// Row 5: one Passable run from x=2 to 11, framed by Destructible cells at x=0, 1 and 12 to
		// 14. It meets the Passable cells of row 4 at x=5 to 8, for example (5,4) above (5,5).
		// (1,4) and (12,4), however, sit above Destructible cells.
		gridLevel.SetGridFlags (new GridPos (0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 5), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 5), GridFlags.Destructible);
		// Row 6: the Passable run narrows to x=4..10, with Destructible cells at x=0..3 and
		// x=11..14.
		gridLevel.SetGridFlags (new GridPos (0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10, 6), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 6), GridFlags.Destructible);
		// Row 7 holds the first Flyable cells. (0,7) starts a Flyable band along the left edge:
		// x=0 on row 7, x=0..1 on row 8, x=0..3 on row 9 and x=0..2 on row 10. Rows 11 and 12 keep
		// only x=0, and then the all-Flyable rows 13 and 14 follow.
		gridLevel.SetGridFlags (new GridPos (0, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 7), GridFlags.Passable);
		// (7,7) is a lone Flyable cell inside the open area. Its four neighbours (6,7), (8,7),
		// (7,6) and (7,8) are all Passable.
		gridLevel.SetGridFlags (new GridPos (7, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (8, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10, 7), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (12, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 7), GridFlags.Destructible);
		// Row 8: Passable from x=5 to 11, with Destructible cells at x=2..4 and x=12..14. (11,8)
		// lies directly above the OneWayBlock cell (11,9).
		gridLevel.SetGridFlags (new GridPos (0, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (10, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (11, 8), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (12, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (13, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (14, 8), GridFlags.Destructible);
		// Row 9: Passable from x=4 to 10, followed by the top row of the OneWayBlock block at x=11
		// and 12.
		gridLevel.SetGridFlags (new GridPos (0, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (4, 9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 9), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (9, 9), GridFlags.Passable);
		// (10,9) is one of only two Passable cells next to the 2 by 2 OneWayBlock block; the other
		// is (11,8). The block's other outside neighbours are Destructible ((12,8), (10,10)) or
		// Flyable, apart from the anchor (12,11).
		gridLevel.SetGridFlags (new GridPos (10, 9), GridFlags.Passable);
		// This 2 by 2 block of walkable OneWayBlock cells at x=11..12, rows 9 and 10, continues up
		// to the anchor cell (12,11). Together they form the way out of the anchor.
		gridLevel.SetGridFlags (new GridPos (11, 9), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (12, 9), GridFlags.OneWayBlock);
		// Columns 13 and 14 are Flyable on every row from here down to row 14.
		gridLevel.SetGridFlags (new GridPos (13, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 9), GridFlags.Flyable);
		// Row 10: Passable from x=3 to 7, then Destructible at x=8..10. (10,10) closes off the
		// left side of the OneWayBlock cell (11,10).
		gridLevel.SetGridFlags (new GridPos (0, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 10), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (8, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (9, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (10, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (11, 10), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (12, 10), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (13, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 10), GridFlags.Flyable);
		// Row 11: Passable from x=2 to 6, between Destructible cells at x=1 and x=7..8. On both
		// sides of the anchor, x=9 to 11 and x=13 to 14 are Flyable.
		gridLevel.SetGridFlags (new GridPos (0, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 11), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 11), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 11), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8, 11), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (9, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (10, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (11, 11), GridFlags.Flyable);
		// This is the anchor cell that Generate returns. Its left, right and lower neighbours
		// (11,11), (13,11) and (12,12) are all Flyable. That leaves the OneWayBlock cell (12,10)
		// above it as its only neighbour that is not Flyable.
		gridLevel.SetGridFlags (new GridPos (12, 11), GridFlags.OneWayBlock);
		gridLevel.SetGridFlags (new GridPos (13, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 11), GridFlags.Flyable);
		// Row 12 is the last row with Passable cells, at x=2..4. They are boxed in by Destructible
		// cells at x=1 and x=5..7, and x=8 to 14 are Flyable.
		gridLevel.SetGridFlags (new GridPos (0, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 12), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (7, 12), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (8, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (9, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (10, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (11, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (12, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (13, 12), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 12), GridFlags.Flyable);
		// Rows 13 and 14 are written entirely as Flyable, 30 calls in all, forming the bottom edge
		// of the piece.
		gridLevel.SetGridFlags (new GridPos (0, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (4, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (5, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (6, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (7, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (8, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (9, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (10, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (11, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (12, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (13, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 13), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (0, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (1, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (2, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (3, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (4, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (5, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (6, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (7, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (8, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (9, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (10, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (11, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (12, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (13, 14), GridFlags.Flyable);
		gridLevel.SetGridFlags (new GridPos (14, 14), GridFlags.Flyable);
		
		// Always (12,11), whatever the base call returned.
		return mapCenter;
	}

}
