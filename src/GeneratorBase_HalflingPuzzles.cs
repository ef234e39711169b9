/// <summary>
/// Builds one fixed 5 by 5 layout with no randomness, so every call to Generate sets the same flags
/// and returns the same cell.
/// </summary>
public class HalflingPuzzleGenerator01 : GeneratorBase {
	public HalflingPuzzleGenerator01() {
		// xBlocks and yBlocks give the layout's width and height in cells. The SetGridFlags calls
		// below pass x from 0 to xBlocks - 1 as the first GridPos argument and y from 0 to yBlocks
		// - 1 as the second. Changing these numbers without rewriting the layout leaves cells
		// unset or addresses cells outside the declared size.
		xBlocks = 5;
		yBlocks = 5;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		// Only the side effects of the base call matter, because its return value is replaced on
		// the next statement. Every later statement works on the inherited gridLevel field, not on
		// the _gridLevel argument.
		GridPos returnValue = base.Generate(_gridLevel);
		
		// The returned cell (0, 4) is one that the layout below flags Passable. It sits at the
		// left end of the all-Passable bottom row.
		returnValue = new GridPos(0, 4); 
		
		// The reset comes before all flag calls. After it, each of the 25 cells gets exactly one
		// SetGridFlags call, so no cell keeps only what the reset gave it.
		gridLevel.ResetGrid();
		
		// Rows run by the second coordinate. Rows 0 and 4 and column 4 are all Passable, a
		// Passable border on three sides. In total, 16 cells are Passable and 9 Destructible.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible); 
		// (3, 1) joins the top row through (3, 0) and the right column through (4, 1). (2, 1) and
		// (3, 2) beside it are Destructible.
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible); 
		// (1, 2) and (1, 3) form a Passable pocket. Its only Passable neighbour outside the pocket
		// is (1, 4) in the bottom row, and every other neighbour is Destructible.
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 5 by 5 layout whose returned cell sits in the middle of the grid rather than on an edge.
/// </summary>
public class HalflingPuzzleGenerator02 : GeneratorBase {
	public HalflingPuzzleGenerator02() {
		xBlocks = 5;
		yBlocks = 5;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (2, 2) is Passable and is closed on three sides by the Destructible cells (1, 2), (3, 2)
		// and (2, 3). Its only Passable neighbour is (2, 1), which leads to (2, 0) in the top row.
		returnValue = new GridPos(2, 2); 
		
		gridLevel.ResetGrid();
		
		// The outer ring is Passable except for (3, 0). The ring stays connected the long way
		// round: (2, 0) reaches (4, 0) through column 0, row 4 and column 4.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable); 
		// Row 3 closes the bottom of the centre, with (1, 3), (2, 3) and (3, 3) all Destructible.
		// That makes 8 Destructible cells in the whole layout.
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 7 by 7 layout with an all-Destructible outer ring of 24 cells, so none of its Passable
/// cells lie on the edge.
/// </summary>
public class HalflingPuzzleGenerator03 : GeneratorBase {
	public HalflingPuzzleGenerator03() {
		// At 7 by 7, coordinates run from 0 to 6 on each axis, and Generate makes 49 SetGridFlags
		// calls.
		xBlocks = 7;
		yBlocks = 7;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (2, 1) starts the Passable run (2, 1), (3, 1), (4, 1). That run touches other Passable
		// cells only diagonally, as with (2, 1) and (1, 2), whose shared orthogonal neighbours (1,
		// 1) and (2, 2) are both Destructible.
		returnValue = new GridPos(2, 1); 
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible); 
		// Column 1 holds a two-cell Passable group, (1, 2) and (1, 3), and column 5 a three-cell
		// group from (5, 2) to (5, 4). Neither group shares an edge with another Passable cell.
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible); 
		// (3, 3) is Passable, but all four of its neighbours, (3, 2), (2, 3), (4, 3) and (3, 4),
		// are Destructible.
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible); 
		// (3, 5) and (4, 5) form the last Passable group. The layout has 11 Passable cells in five
		// groups, none orthogonally joined to another (3 + 2 + 3 + 1 + 2).
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 6 by 6 layout that gives some cells two flags at once by combining GridFlags values with
/// the bitwise OR operator.
/// </summary>
public class SokobanPuzzleGenerator01 : GeneratorBase {
	public SokobanPuzzleGenerator01() {
		xBlocks = 6;
		yBlocks = 6;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (4, 5) is a plain Passable cell in the bottom row. Its neighbours are (3, 5) Passable,
		// (5, 5) Destructible and (4, 4) Destructible, so its only Passable neighbour lies to the
		// left along row 5.
		returnValue = new GridPos(4, 5); 
		
		gridLevel.ResetGrid();
		
		// Three cells carry Passable | Alterable: (0, 0), (5, 2) and (0, 5). Each has the Passable
		// bit set as well as the Alterable bit.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable); 
		// (5, 2) is a dead end. (5, 1) and (5, 3) are Destructible, which leaves (4, 2) as its
		// only Passable neighbour.
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable | GridFlags.Alterable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible); 
		
		// (0, 5) is another dead end. (0, 4) above it is Destructible, and (1, 5) is its only
		// Passable neighbour, on the same row as the returned cell (4, 5).
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 5 by 5 layout that is unchanged by left-right and top-bottom mirroring. The four
/// Destructible cells are (1, 1), (3, 1), (1, 3) and (3, 3), and all 21 others are Passable.
/// </summary>
public class SokobanPuzzleGenerator02 : GeneratorBase {
	public SokobanPuzzleGenerator02() {
		xBlocks = 5;
		yBlocks = 5;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (0, 0) is a corner of the all-Passable outer ring.
		returnValue = new GridPos(0, 0); 
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable); 
		// The four Passable | Alterable cells are the midpoints of the four edges: (2, 0), (0, 2),
		// (4, 2) and (2, 4). From the returned corner (0, 0), the nearest are (2, 0) and (0, 2),
		// each two cells away.
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		// Row 2 and column 2 are entirely Passable and cross at (2, 2). They link opposite edge
		// midpoints.
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable | GridFlags.Alterable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 5 by 5 layout with two Passable | Alterable cells, (0, 3) and (3, 3), both in the fully
/// Passable row 3.
/// </summary>
public class SokobanPuzzleGenerator03 : GeneratorBase {
	public SokobanPuzzleGenerator03() {
		xBlocks = 5;
		yBlocks = 5;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (2, 3) lies between the two Alterable cells in row 3: one cell from (3, 3) and two from
		// (0, 3).
		returnValue = new GridPos(2, 3); 
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible); 
		// (3, 0) is the only Passable cell in the top row. (2, 0), (4, 0) and (3, 1) around it are
		// Destructible, so it has no Passable neighbour at all.
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible); 
		
		// Row 2 is Passable from (0, 2) to (3, 2) and ends at the Destructible (4, 2).
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		
		// The bottom row is Destructible at both corners and Passable from (1, 4) to (3, 4),
		// directly below the returned cell and its two row-3 neighbours.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 6 by 6 layout with four Passable | Alterable cells: (2, 0), (0, 2), (4, 2) and (5, 5).
/// </summary>
public class SokobanPuzzleGenerator04 : GeneratorBase {
	public SokobanPuzzleGenerator04() {
		xBlocks = 6;
		yBlocks = 6;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// Here the returned cell (5, 5) is itself one of the Alterable cells. Its neighbours are
		// (4, 5) Passable and (5, 4) Destructible.
		returnValue = new GridPos(5, 5); 
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible); 
		// (2, 0) has (1, 0) and (2, 1) Destructible beside and below it, which leaves (3, 0) as
		// its only Passable neighbour.
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable); 
		
		// Row 2 is Passable end to end, with Alterable cells at (0, 2) and (4, 2). Row 3 below it
		// is Passable except for the Destructible (0, 3).
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible); 
		
		// The bottom row is Destructible from (0, 5) to (2, 5). The Passable (3, 5), (4, 5) and
		// (5, 5) join the rest of the Passable cells only through (3, 4) above (3, 5), because (4,
		// 4) and (5, 4) are Destructible.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable | GridFlags.Alterable); 
		
		
		return returnValue;
	}
}
/// <summary>
/// Fixed 7 by 7 layout built as nested squares: an all-Passable outer ring of 24 cells, a closed
/// ring of 16 Destructible cells inside it, and an all-Passable 3 by 3 centre.
/// </summary>
public class SokobanPuzzleGenerator05 : GeneratorBase {
	public SokobanPuzzleGenerator05() {
		xBlocks = 7;
		yBlocks = 7;
	}
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos returnValue = base.Generate(_gridLevel);
		
		// (3, 0) is the midpoint of the top edge on the outer ring, with the Destructible (3, 1)
		// directly below it. No pair of orthogonally adjacent Passable cells joins the outer ring
		// to the centre, because the Destructible ring lies between them on every side.
		returnValue = new GridPos(3, 0); 
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable); 
		// The Destructible ring covers row 1 and row 5 from x = 1 to 5, plus column 1 and column 5
		// from y = 2 to 4.
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable); 
		// The centre's four Passable | Alterable cells, (3, 2), (2, 3), (4, 3) and (3, 4), are the
		// four orthogonal neighbours of the plain Passable middle cell (3, 3). The centre's
		// corners (2, 2), (4, 2), (2, 4) and (4, 4) are plain Passable.
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable | GridFlags.Alterable); 
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable); 
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable); 
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable); 
		
		
		// The caller receives (3, 0), a cell outside the Destructible ring, not one of the centre
		// cells.
		return returnValue;
	}
}
