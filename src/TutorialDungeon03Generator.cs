/// <summary>
/// Produces a fixed 5 by 11 tutorial grid, setting all 55 cells explicitly column by column after
/// the base generation runs and the grid is reset. A corridor at x = 1 runs from y = 3 to y = 9,
/// and a short passage at y = 3 leads from it to (3, 3). A separate four cell strip at x = 3, from
/// y = 5 to y = 8, is enclosed by destructible cells. (1, 9) is returned as the exit.
/// </summary>
public class TutorialDungeon03Generator : GeneratorBase
{
	public TutorialDungeon03Generator()
	{
		xBlocks = 5;
		yBlocks = 11;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The position returned by the base call is discarded, so only its side effects matter
		// before the fixed exit is set.
		GridPos exitPos = base.Generate(_gridLevel);
		exitPos = new GridPos(1, 9); 
		gridLevel.ResetGrid();

		//column 1
		gridLevel.SetGridFlags(new GridPos( 0 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 3 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 4 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 5 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 6 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 7 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 8 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 10 ), GridFlags.Destructible);
		
		//column 2
		gridLevel.SetGridFlags(new GridPos( 1 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 3 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 4 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 5 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 6 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 7 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 8 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 9 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 10 ), GridFlags.Destructible);
		
		//column 3
		gridLevel.SetGridFlags(new GridPos( 2 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 3 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2 , 4 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 5 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 6 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 7 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 8 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 10 ), GridFlags.Destructible);
		
		//column 4
		gridLevel.SetGridFlags(new GridPos( 3 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 3 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 4 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 5 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 6 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 7 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 8 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 10 ), GridFlags.Destructible);
		
		//column 5
		gridLevel.SetGridFlags(new GridPos( 4 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 3 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 4 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 5 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 6 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 7 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 8 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 10 ), GridFlags.Destructible);

		return exitPos;
	}	
}
