using UnityEngine;

/// <summary>
/// An open field of any size. Every cell is set Passable, and nothing is Flyable or Destructible.
/// </summary>
public class EarthmotherGenerator : GeneratorBase
{
    public EarthmotherGenerator(int _xBlocks, int _yBlocks)
    {
        // The size comes from the caller, but the start position in Generate is fixed at (9,9).
        // Sizes smaller than 10 by 10 put the start outside the grid.
        this.xBlocks = _xBlocks;
        this.yBlocks = _yBlocks;
    }
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos startPosition = base.Generate(_gridLevel);

		//Determine start / end position
		startPosition = new GridPos( 9, 9 );
        UnityEngine.Debug.Log("STARTED GENERATING");
		
		//Setup all grids to not passable, flyable or destructible
		gridLevel.ResetGrid();
		//Set all grid sto the correct flags
		
        for (int i = 0; i < xBlocks; i++)
        {
            // The nested loops cover every cell from (0,0) to (xBlocks-1, yBlocks-1). Zero in
            // either size leaves the grid fully reset.
            for (int j = 0; j < yBlocks; j++)
            {
                GridPos gridpos = new GridPos(i, j);
                gridLevel.SetGridFlags(gridpos, GridFlags.Passable);
            }
        }

		// This position does not depend on xBlocks or yBlocks.
		return startPosition;
	}
}
