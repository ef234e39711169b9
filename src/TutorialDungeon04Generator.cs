/// <summary>
/// Produces a fixed 20 by 3 tutorial grid, setting all 60 cells explicitly row by row after the
/// base generation runs and the grid is reset. The middle row holds a straight passable corridor
/// from x = 1 to x = 18, and every other cell is destructible, so the corridor is enclosed on all
/// four sides. The method returns (1, 1), the x = 1 end of the corridor, as the exit position.
/// </summary>
public class TutorialDungeon04Generator : GeneratorBase
{
	public TutorialDungeon04Generator()
	{
		xBlocks = 20;
		yBlocks = 3;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call runs for its side effects, and the position it returns is overwritten with
		// the fixed exit on the next line.
		GridPos exitPos = base.Generate(_gridLevel);
		exitPos = new GridPos(1, 1); 
		// Every SetGridFlags call below follows the reset, so each cell ends with the flag written
		// here.
		gridLevel.ResetGrid();
		
		//row 1
		gridLevel.SetGridFlags(new GridPos( 0 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 5 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 7 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 8 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9 , 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 10, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 11, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 13, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 14, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 16, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 17, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18, 0 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 19, 0 ), GridFlags.Destructible);
		
		//row 2
		gridLevel.SetGridFlags(new GridPos( 0 , 1 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 7 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 8 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9 , 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 10, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 11, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 12, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 13, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 14, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 15, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 16, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 17, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 18, 1 ), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 19, 1 ), GridFlags.Destructible);
		
		//row 3
		gridLevel.SetGridFlags(new GridPos( 0 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 1 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 2 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 3 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 4 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 5 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 6 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 7 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 8 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 9 , 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 10, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 11, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 12, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 13, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 14, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 15, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 16, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 17, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 18, 2 ), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos( 19, 2 ), GridFlags.Destructible);
				
		return exitPos;
	}
}
