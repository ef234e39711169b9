/// <summary>
/// Builds a fixed 12 by 12 set piece after the base generator runs: the grid is reset, then each of
/// the 144 cells gets exactly one flag by an explicit call, written row by row with the second
/// GridPos coordinate as the row and the first as the column. The layout is a cross of TrapFlags
/// cells along column 4 and row 4, flanked by Passable lanes, with four Flyable cells on the
/// diagonals of the centre (4,4). Destructible cells fill the corners between the arms, and
/// Passable cells widen into an open area toward the lower right. Generate returns the fixed item
/// position (10,10), a Passable cell in that open area.
/// </summary>
public class TitanGuitarSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// Sets the grid size the layout below assumes. The flag writes use x from 0 to 11 and y from 0
	/// to 11, so these two counts and the block of writes must change together.
	/// </summary>
	public TitanGuitarSetPieceGenerator() : base()
	{
		xBlocks = 12;
		yBlocks = 12;
	}

	/// <summary>
	/// Returns a hard-coded item position rather than one derived from the grid. The _gridLevel
	/// argument is used only in the base call; every later write goes through the inherited
	/// gridLevel field.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base result is overwritten on the next line, so this call matters only for what it
		// does to shared state before the reset and the flag writes run.
		GridPos itemPos = base.Generate(_gridLevel);
		// (10,10) is set to Passable further down; if the layout is edited, this position and the
		// flag at the same coordinates must stay in step.
		itemPos = new GridPos(10,10);

		// The reset comes before all 144 writes; moving it below them would apply the reset to the
		// finished layout.
		gridLevel.ResetGrid();
// Rows 0 to 2 are Destructible except for Passable cells at x = 3 and 5 beside the TrapFlags cell
// at x = 4; row 2 also opens x = 2 and 6, widening the lanes toward the centre.
gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Passable);
// Column 4 holds TrapFlags in rows 0 to 2 and 6 to 8. In rows 3 to 5 and 9 to 10 this column is
// Passable, so the trap line breaks at the centre and again below it.
gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(11,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(11,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(11,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
// Flyable cells at (3,3), (5,3), (3,5) and (5,5) sit on the diagonals of (4,4). The Passable plus
// made of (4,3), (3,4), (4,4), (5,4) and (4,5) has, outside itself, only these Flyable cells and
// TrapFlags cells as orthogonal neighbours, so no chain of Passable cells leads into the centre.
gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(11,3), GridFlags.Destructible);
// Row 4 mirrors the column: TrapFlags at x = 0 to 2 and 6 to 8, Passable at 3 to 5, then Passable
// at 9 and 10, with a Destructible edge cell at 11.
gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Passable);
// (11,8) is the first Passable cell in column 11. From here down, the right edge stays open, and
// so do x = 8 to 11 in row 11.
gridLevel.SetGridFlags(new GridPos(11,8), GridFlags.Passable);
// Rows 9 and 10 are Passable from x = 3 and x = 4 respectively to the right edge. This links the
// item cell to the x = 3 lane: from (10,10), go to (10,9), left along row 9 to (3,9), then up
// column 3 as far as (3,6).
gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Destructible);
// (3,10) is Destructible, so the open run in row 10 starts at x = 4.
gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Passable);
// Row 11 is Destructible from x = 0 to 7 and Passable from 8 to 11.
gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(5,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(6,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,11), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,11), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(9,11), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(10,11), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(11,11), GridFlags.Passable);
	// Callers get (10,10) no matter what the base call produced or what the grid holds.
	return itemPos;
	}
}
