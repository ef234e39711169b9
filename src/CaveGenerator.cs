/*
 * Builds a 20 by 20 cave: the grid is reset and filled with Passable, then tiled with 4 by 4
 * chunks, each copied from one of ten fixed patterns chosen at random. After that, 180 random
 * cells are touched up. A cell whose in-bounds neighbours all carry Passable becomes Destructible.
 * Otherwise a Destructible cell becomes Flyable, and a cell that has Flyable without Passable
 * becomes Destructible. Generate returns the position from the base Generate unchanged.
 */
using UnityEngine;

public class CaveGenerator : GeneratorBase
{
	public CaveGenerator()
	{
		xBlocks = 20;
		yBlocks = 20;
	}
	
	/// <summary>
	/// Builds the whole pattern in a local 4 by 4 array first and only then writes it to the grid
	/// at (xBase, yBase). Every case fills all 16 cells before setting its exceptions, so no cell
	/// is left at the array's default value.
	/// </summary>
	private void ApplyChunk(int xBase, int yBase)
	{
		// The integer Random.Range excludes its upper bound, so number is 0 to 9 and exactly one
		// of the ten cases runs.
		int number = Random.Range(0, 10);
		
		GridFlags[,] flagGrid = new GridFlags[4,4];
		
		switch(number)
		{
			case 0:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Destructible;
					}
				}
				
				flagGrid[0,2] = GridFlags.Passable;
				flagGrid[1,2] = GridFlags.Passable;
				flagGrid[2,2] = GridFlags.Flyable | GridFlags.Passable;
				
				flagGrid[2,0] = GridFlags.Flyable;
				flagGrid[2,1] = GridFlags.Flyable;
				flagGrid[2,3] = GridFlags.Flyable;
				
				flagGrid[3,3] = GridFlags.Passable;
				flagGrid[3,1] = GridFlags.Passable;
				flagGrid[3,0] = GridFlags.Passable;
				
				break;
				
			case 1:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Flyable;
					}
				}
				
				flagGrid[0,2] = GridFlags.Passable;
				flagGrid[1,2] = GridFlags.Passable;
				flagGrid[2,2] = GridFlags.Passable;
				
				flagGrid[3,3] = GridFlags.Passable;
				flagGrid[3,0] = GridFlags.Passable;
				flagGrid[2,1] = GridFlags.Passable;
				
				break;
				
			case 2:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Destructible;
					}
				}
				
				flagGrid[0,2] = GridFlags.Passable;
				
				flagGrid[1,3] = GridFlags.Passable;
				flagGrid[2,3] = GridFlags.Passable;
				flagGrid[3,3] = GridFlags.Passable;
				flagGrid[3,0] = GridFlags.Passable;
				flagGrid[2,1] = GridFlags.Passable;
				flagGrid[1,2] = GridFlags.Passable;
				
				break;
				
			case 3:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				for(int x = 1; x < 3; x++)
				{
					for(int y = 1; y < 3; y++)
					{
						flagGrid[x,y] = GridFlags.Flyable;
					}
				}
				
				break;
				
			case 4:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				for(int x = 1; x < 3; x++)
				{
					for(int y = 1; y < 3; y++)
					{
						flagGrid[x,y] = GridFlags.Destructible;
					}
				}
				
				break;
				
			case 5:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				flagGrid[0,1] = GridFlags.Destructible;
				flagGrid[0,2] = GridFlags.Destructible;
				flagGrid[1,3] = GridFlags.Destructible;
				flagGrid[2,3] = GridFlags.Destructible;
				flagGrid[1,0] = GridFlags.Destructible;
				flagGrid[2,0] = GridFlags.Destructible;
				flagGrid[3,1] = GridFlags.Destructible;
				flagGrid[3,2] = GridFlags.Destructible;
				
				break;
				
			case 6:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Flyable;
					}
				}
				
				flagGrid[0,0] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[1,1] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[2,2] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[3,3] = GridFlags.Flyable | GridFlags.Passable;
				
				flagGrid[0,2] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[2,0] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[3,0] = GridFlags.Flyable | GridFlags.Passable;
				
				break;
				
			case 7:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				
				flagGrid[0,1] = GridFlags.Destructible;
				flagGrid[2,1] = GridFlags.Destructible;
				
				flagGrid[1,3] = GridFlags.Destructible;
				
				break;
				
			case 8:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				flagGrid[0,1] = GridFlags.Flyable;
				flagGrid[1,1] = GridFlags.Flyable | GridFlags.Passable;
				flagGrid[2,1] = GridFlags.Flyable;
				flagGrid[2,2] = GridFlags.Flyable;
				flagGrid[3,2] = GridFlags.Flyable;
				
				break;
				
			case 9:
				
				for(int x = 0; x < 4; x++)
				{
					for(int y = 0; y < 4; y++)
					{
						flagGrid[x,y] = GridFlags.Passable;
					}
				}
				
				flagGrid[0,0] = GridFlags.Destructible;
				flagGrid[0,1] = GridFlags.Destructible;
				flagGrid[1,0] = GridFlags.Destructible;
				flagGrid[0,2] = GridFlags.Destructible;
				flagGrid[2,0] = GridFlags.Destructible;
				
				flagGrid[1,1] = GridFlags.Destructible;
				
				break;
		}
		
		// Offsets the pattern by the chunk origin. For example, a chunk at (16,16) writes cells 16
		// to 19 on each axis, the last cells of a 20-wide grid.
		for(int x = 0; x < 4; x++)
		{
			for(int y = 0; y < 4; y++)
			{
				gridLevel.SetGridFlags(new GridPos(xBase + x,yBase + y), flagGrid[x,y]);
			}
		}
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
		
		// Steps of 4 give origins 0, 4, 8, 12 and 16 on each axis, so the 25 chunks cover the 20
		// by 20 grid exactly and overwrite the Passable fill.
		for(int x = 0; x < xBlocks; x+=4)
		{
			for(int y = 0; y < yBlocks; y+=4)
			{
				ApplyChunk(x, y);
			}
		}
		
		// The same cell can be drawn more than once, and each pass sees the changes made by
		// earlier passes.
		for(int k = 0; k < 180; k++)
		{
			int x = Random.Range(0, xBlocks);
			int y = Random.Range(0, yBlocks);

			// Neighbours outside the grid are skipped rather than counted as blocking. A corner
			// such as (0,0) is therefore judged on its two in-bounds neighbours only.
			bool clear = true;
			if(gridLevel.InBounds(x-1, y))
			{
				if((gridLevel.GetGridFlags(new GridPos(x-1,y)) & GridFlags.Passable) == 0)
				{
					clear = false;
				}
			}
			if(gridLevel.InBounds(x+1, y))
			{
				if((gridLevel.GetGridFlags(new GridPos(x+1,y)) & GridFlags.Passable) == 0)
				{
					clear = false;
				}
			}
			if(gridLevel.InBounds(x, y-1))
			{
				if((gridLevel.GetGridFlags(new GridPos(x,y-1)) & GridFlags.Passable) == 0)
				{
					clear = false;
				}
			}
			if(gridLevel.InBounds(x, y+1))
			{
				if((gridLevel.GetGridFlags(new GridPos(x,y+1)) & GridFlags.Passable) == 0)
				{
					clear = false;
				}
			}

			// When all checked neighbours have Passable, the cell becomes Destructible whatever it
			// held before.
			if(clear)
			{
				gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
			}
			else
			{
				// A wall at an edge becomes chasm and a chasm becomes wall; floor is left as it is,
				// so the cave stays one region, and the inner test spares the Flyable bridges.
				if((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
				{
					gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Flyable);
				}
				else if((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Flyable) > 0)
				{
					if((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Passable) == 0)
					{
						gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
					}
				}
			}
		}

		return returnValue;
	}
}
