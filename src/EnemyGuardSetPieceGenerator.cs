/// <summary>
/// Lays out a fixed 9 by 9 set piece and returns a start cell inside it. The constructor sizes the
/// piece through the inherited xBlocks and yBlocks fields. Generate then calls the base Generate
/// and ResetGrid, and writes one flag to each of the 81 cells in row order, x before y. The shape
/// is a walkable column three cells wide (x 3..5, y 1..7) with a single Indestructible block at its
/// centre, framed on all sides by Flyable cells. No cell is Destructible. The position handed back
/// is (4,2), a Passable cell in the lower half of that column.
/// </summary>
public class EnemyGuardSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// The 9 by 9 size matches the coordinates written in Generate, which run from 0 to 8 on both
	/// axes, so changing either value means editing the cell list to match.
	/// </summary>
	public EnemyGuardSetPieceGenerator()
	{
		xBlocks = 9;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Cells below are written through the inherited gridLevel field, not the _gridLevel
		// parameter, and only after this base call.
		GridPos returnPos = base.Generate(_gridLevel);
		
		// (4,2) lies in the Passable column below the Indestructible centre, two rows up from the
		// Flyable row at y 0.
		returnPos = new GridPos(4, 2);
		
		// ResetGrid runs before any flag is set; each cell is then written exactly once below,
		// nine per row, for rows y 0 to 8.
		gridLevel.ResetGrid();
		
		// Row y 0 is Flyable across all nine columns, closing the lowest edge of the walkable
		// column.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Flyable);
		// Rows y 1 to 7 repeat one pattern: x 0..2 and x 6..8 Flyable, x 3..5 Passable. This gives
		// a walkable strip three cells wide and seven tall.
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
		// (4,4) is the only Indestructible cell and splits the column; walkers must step round it
		// through the Passable cells at (3,4) and (5,4), so the lower half
		// (rows 1..3) and the upper half (rows 5..7) are joined on foot.
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Flyable);
		// Row y 8 is Flyable from end to end, so the Passable strip meets Flyable cells on every
		// side and no Passable cell lies on the edge of the 9 by 9 area.
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Flyable);

		// Every call returns the same (4,2), whatever _gridLevel holds.
		return returnPos;
	}
}
