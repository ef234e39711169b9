/// <summary>
/// Builds a fixed 5 by 5 set piece after the base generator runs: the grid is reset, then each of
/// the 25 cells gets exactly one flag. Five Passable cells form a plus around (2,2), and each arm
/// ends in a Destructible cell on the edge. Destructible cells also sit on the plus's diagonals,
/// and TrapFlags fill the twelve remaining cells. Generate returns (2,1), the plus's upper arm.
/// </summary>
public class WizardExeSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// These counts match the writes below, which use x and y from 0 to 4.
	/// </summary>
	public WizardExeSetPieceGenerator() : base()
	{
		xBlocks = 5;
		yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos itemPos = base.Generate(_gridLevel);
		// (2,1) is Passable and sits between the Destructible (2,0) above and the centre (2,2)
		// below.
		itemPos = new GridPos(2,1);


		gridLevel.ResetGrid();
#region trapsetup
gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.TrapFlags);
gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.TrapFlags);
#endregion
	return itemPos;
	}
}
