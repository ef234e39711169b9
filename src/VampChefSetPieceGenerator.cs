/// <summary>
/// Lays out a fixed 9 by 8 set piece after the base generator runs: the grid is reset, then each of
/// the 72 cells gets exactly one flag, row by row. Destructible cells along the top row and the
/// side edges surround a Passable room at x = 1 to 5, rows 1 to 5. Beside the room runs a one-cell
/// corridor at x = 7 that joins it only through (6,3). A band of Flyable cells in row 6 cuts off a
/// Passable strip in row 7. No cell uses TrapFlags. Generate returns (7,1), the top of the
/// corridor.
/// </summary>
public class VampChefSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The first GridPos coordinate below runs 0 to 8 and the second 0 to 7, matching these counts.
	/// The counts and the flag block must change together.
	/// </summary>
	public VampChefSetPieceGenerator() : base()
	{
		xBlocks = 9;
		yBlocks = 8;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Only the side effects of the base call survive; its returned position is replaced at
		// once.
		GridPos itemPos = base.Generate(_gridLevel);
		// (7,1) is Passable and is the dead end of the x = 7 corridor, three steps from the room's
		// only opening: (7,2), (7,3), then (6,3).
		itemPos = new GridPos(7,1);


		// The reset runs before the 72 writes, so it cannot undo any of them.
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
gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
// Column 6 is Destructible in rows 1, 2, 4 and 5. (6,3), written further down, is its single
// Passable cell in those rows and the sole link between the corridor and the room.
gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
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
gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
// (7,5) closes the bottom of the corridor, so the corridor spans rows 1 to 4 only.
gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
// Row 6 is Flyable from x = 0 to 6, and (0,7) and (6,7) are Flyable too. Inside the grid, the
// Passable cells (1,7) to (5,7) in the last row therefore have only Flyable cells as orthogonal
// neighbours.
gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
#endregion
	return itemPos;
	}
}
