/// <summary>
/// Produces a fixed 5 by 20 tutorial grid. After the base generation runs and the grid is reset,
/// each of the 100 cells gets an explicit flag, column by column. Passable cells form a long
/// corridor at x = 1 from y = 1 to y = 18, with a side branch off it at y = 2. Every other cell is
/// destructible except the one at (4, 13). The method returns (1, 18), the far end of that
/// corridor, as the exit position.
/// </summary>
public class TutorialDungeon02Generator : GeneratorBase
{
	public TutorialDungeon02Generator()
	{
		xBlocks = 5;
		yBlocks = 20;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call is kept for its side effects, and its result is replaced by the fixed exit
		// cell on the next line.
		GridPos exitPos = base.Generate(_gridLevel);
		// (1, 18) is the last passable cell of column x = 1 below, and (1, 19) beyond it is
		// destructible, so the exit sits at the closed end of the corridor.
		exitPos = new GridPos(1, 18); 
		// ResetGrid comes before every SetGridFlags call, so the flags written below are what each
		// cell holds when the method returns.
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
		gridLevel.SetGridFlags(new GridPos( 0, 11 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 12 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 13 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 14 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 15 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 16 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 17 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 18 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 0, 19 ), GridFlags.Destructible);
		
		//column 2
		gridLevel.SetGridFlags(new GridPos( 1 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 2 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 3 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 4 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 5 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 6 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 7 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 8 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1 , 9 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 10 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 11 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 12 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 13 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 14 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 15 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 16 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 17 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 18 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 1, 19 ), GridFlags.Destructible);
		
		//column 3
		gridLevel.SetGridFlags(new GridPos( 2 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 2 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2 , 3 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 4 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 5 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 6 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 7 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 8 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 10 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 11 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 12 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 13 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 14 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 15 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 16 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 17 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 18 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2, 19 ), GridFlags.Destructible);

		//column 4
		gridLevel.SetGridFlags(new GridPos( 3 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 2 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 3 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 4 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 5 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 6 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 7 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 8 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 9 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 10 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 11 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 12 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 13 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 14 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 15 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 16 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 17 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 18 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3, 19 ), GridFlags.Destructible);
		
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
		gridLevel.SetGridFlags(new GridPos( 4, 11 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 12 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 13 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4, 14 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 15 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 16 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 17 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 18 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4, 19 ), GridFlags.Destructible);

		// In total 25 cells are passable: 18 in column x = 1, 1 in x = 2, 5 in x = 3 and 1 in x =
		// 4.
		return exitPos;
	}
}
