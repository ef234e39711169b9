/// <summary>
/// Writes a fixed 9 by 9 set piece after the base generator runs: the grid is reset, then each of
/// the 81 cells gets exactly one flag, row by row. Only Passable and Destructible are used, and the
/// whole outer ring is Destructible. Inside, an upper area in rows 1 to 3 and a lower area in rows
/// 5 to 7 are split by a Destructible wall across row 4 that leaves only x = 1 to 3 open. Generate
/// returns (6,1), a Passable cell in the upper area.
/// </summary>
public class VenusSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The writes below use x and y from 0 to 8, matching these counts, so resize both together
	/// with the flag block.
	/// </summary>
	public VenusSetPieceGenerator() : base()
	{
		xBlocks = 9;
		yBlocks = 9;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call's position is discarded on the next line; only its effect on shared state
		// remains, and the reset and the writes follow it.
		GridPos itemPos = base.Generate(_gridLevel);
		// (6,1) is Passable. A Passable path leads from it to the lower area: (6,2), (6,3), left
		// along row 3 to (3,3), then (3,4) and (3,5).
		itemPos = new GridPos(6,1);


		// The reset runs first, so all 81 writes below take effect after it.
		gridLevel.ResetGrid();
#region trapsetup
gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
// (2,1) is Destructible, so (1,1) joins the rest of the upper area only downward, through (1,2).
gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
// Row 4 is open only at x = 1 to 3, and (1,5) below (1,4) is Destructible. The only crossings
// between the two areas are therefore (2,4) to (2,5) and (3,4) to (3,5).
gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
// The lower area steps in on the left: it starts at x = 2 in row 5 and at x = 3 in rows 6 and 7.
// On the right it reaches x = 6 in row 5 and x = 7 below.
gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
// Row 8 closes the bottom edge. Together with row 0 and columns 0 and 8, it completes the
// Destructible ring.
gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
#endregion
	return itemPos;
	}
}
