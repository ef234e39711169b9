/// <summary>
/// Builds a fixed 5 by 5 puzzle grid. The base Generate runs first, then the grid is reset, every
/// cell is given a flag by hand, and the cell (4, 3) is returned. Rows 0, 2 and 4 are all
/// Destructible. Row 1 is Passable from x 0 to 3, with x 4 Destructible. Row 3 is Destructible at x
/// 0 and Passable from x 1 to 4, so the returned cell is a Passable one.
/// </summary>
public class GnomePuzzleGenerator01 : GeneratorBase
{
	public GnomePuzzleGenerator01()
	{
		// These sizes match the coordinates written in Generate, which run from 0 to 4 on each
		// axis.
		this.xBlocks = 5;
		this.yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base result is thrown away on the next line. The call is still needed because every
		// later step works on this.gridLevel rather than on the parameter.
		GridPos result = base.Generate(_gridLevel);
		result = new GridPos(4, 3);
		// The grid is reset before any flags are set, so each of the 25 cells below gets its flag
		// on a freshly reset grid.
		this.gridLevel.ResetGrid();
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		return result;
	}
}
