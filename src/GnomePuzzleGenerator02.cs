/// <summary>
/// Builds a fixed 5 by 5 puzzle grid in the same order as the first gnome generator: base Generate,
/// reset, one flag per cell, and then it returns (0, 4). The Passable cells are (1,0), (4,0),
/// (0,1), (2,1), (4,1), (4,2), (2,3), (4,3), (0,4) and (3,4), and all others are Destructible.
/// Column x 4 is Passable from y 0 to 3 but Destructible at y 4.
/// </summary>
public class GnomePuzzleGenerator02 : GeneratorBase
{
	public GnomePuzzleGenerator02()
	{
		this.xBlocks = 5;
		this.yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// This is called only for its effect. Its result is overwritten next, and the later steps
		// use this.gridLevel, not the parameter.
		GridPos result = base.Generate(_gridLevel);
		// The cell (0, 4) is set Passable further down, so the returned cell is never a
		// Destructible one.
		result = new GridPos(0, 4);
		this.gridLevel.ResetGrid();
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		return result;
	}
}
