/*
 * Resets the grid and marks every cell in the xBlocks by yBlocks area Passable, returning the
 * position that the base Generate returned.
 */
using UnityEngine;

public class BlankGenerator : GeneratorBase
{
	
	public BlankGenerator(int _xBlocks, int _yBlocks)
	{
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos returnValue = base.Generate(_gridLevel);
		Debug.Log("STARTED GENERATING");
		gridLevel.ResetGrid();
		
		for(int x = 0; x < xBlocks; x++)
		{
			for(int y = 0; y < yBlocks; y++)
			{
				GridPos pos = new GridPos(x,y);
				gridLevel.SetGridFlags(pos, GridFlags.Passable);
			}
		}
		
		return returnValue;
	}
}
