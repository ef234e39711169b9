/*
 * Carves a maze with a depth-first walk that moves two cells at a time and opens the cell it
 * passes over. Each step tries the current cell's stored direction, turning to the next direction
 * when that move is blocked. When no unopened cell lies two steps away, the walk returns to the
 * cell it came from, and it ends back at its start. Open cells then become Passable, clearNum
 * random wall cells are opened, and the border bands and optional corners become Flyable. An
 * optional 3 by 3 Passable centre can also be added, and the start or centre position is returned.
 */
using UnityEngine;

public class EasyMonkLabyrinthGenerator : GeneratorBase
{
	/// <summary>
	/// open marks visited or carved cells. direction is the next move to try: 0 is y-2, 1 is x+2, 2
	/// is y+2, 3 is x-2. The origin fields hold the cell the walk came from, and the start cell
	/// holds itself.
	/// </summary>
	private struct LabyrinthPos
	{
		public bool open;
		public int direction;
		public int originX, originY;
	}
	
	private bool centrePoint;
	private bool landSides;
	private int border;
	private int clearNum;
	
	public EasyMonkLabyrinthGenerator(bool _centrePoint, int _border, int _clearNum, bool _landSides)
	{
		centrePoint = _centrePoint;
		border = _border;
		clearNum = _clearNum;
		landSides = _landSides;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos startPos = base.Generate(_gridLevel);
		gridLevel.ResetGrid();
		LabyrinthPos[,] lpos = new LabyrinthPos[xBlocks, yBlocks];
		startPos = new GridPos(9, 9);
		GridPos pos = new GridPos(startPos.x, startPos.y);
		lpos[pos.x, pos.y].originX = pos.x;
		lpos[pos.x, pos.y].originY = pos.y;
		lpos[pos.x, pos.y].open = true;
		lpos[pos.x, pos.y].direction = Random.Range(0, 4);
		int keepClear = 0;
		// keepClear 0 bands all four sides. Otherwise it is 1 or 2: 1 skips the left and right
		// column bands, and 2 skips the top and bottom row bands. Opening band cells now makes the
		// walk treat them as visited, so it never carves into them.
		if(landSides)
		{
			keepClear = Random.Range(0, 2)+1;
		}
		for(int j = 0; j < border; j++)
		{
			for(int i = 0; i < 20; i++)
			{
				if(keepClear != 1)
				{
					lpos[j, i].open = true;
				}
				if(keepClear != 2)
				{
					lpos[i, j].open = true;
				}
				if(keepClear != 1)
				{
					lpos[xBlocks-j-1, i].open = true;
				}
				if(keepClear != 2)
				{
					lpos[i, yBlocks-j-1].open = true;
				}
			}
		}
		bool done = false;
		while(!done)
		{
			bool stuck = true;
			if(pos.x > 1)
			if(!lpos[pos.x-2, pos.y].open)
			{
				stuck = false;
			}
			if(pos.x < xBlocks-2)
			if(!lpos[pos.x+2, pos.y].open)
			{
				stuck = false;
			}
			if(pos.y > 1)
			if(!lpos[pos.x, pos.y-2].open)
			{
				stuck = false;
			}
			if(pos.y < yBlocks-2)
			if(!lpos[pos.x, pos.y+2].open)
			{
				stuck = false;
			}
			if(stuck)
			{
				LabyrinthPos pold = lpos[pos.x, pos.y];
				// Only the start cell is its own origin, so being stuck there ends the walk.
				if(pold.originX == pos.x && pold.originY == pos.y)
				{
					done = true;
				}
				pos.x = pold.originX;
				pos.y = pold.originY;
			}
			else
			{
				int newX = -1;
				int newY = -1;
				switch(lpos[pos.x, pos.y].direction)
				{
					case 0:
						newX = pos.x;
						newY = pos.y-2;
					break;
					case 1:
						newX = pos.x+2;
						newY = pos.y;
					break;
					case 2:
						newX = pos.x;
						newY = pos.y+2;
					break;
					case 3:
						newX = pos.x-2;
						newY = pos.y;
					break;
				}
				bool available = false;
				if(newX > -1 && newX < xBlocks && newY > -1 && newY < yBlocks)
				if(!lpos[newX, newY].open)
				{
					available = true;
				}
				if(available)
				{
					// Opens the cell between the two steps. For example, from (9,9) with direction
					// 1 the walk opens (10,9) and moves to (11,9).
					switch(lpos[pos.x, pos.y].direction)
					{
						case 0:
							lpos[pos.x, pos.y-1].open = true;
						break;
						case 1:
							lpos[pos.x+1, pos.y].open = true;
						break;
						case 2:
							lpos[pos.x, pos.y+1].open = true;
						break;
						case 3:
							lpos[pos.x-1, pos.y].open = true;
						break;
					}
					lpos[newX, newY].originX = pos.x;
					lpos[newX, newY].originY = pos.y;
					pos.x = newX;
					pos.y = newY;
					lpos[pos.x, pos.y].open = true;
					lpos[pos.x, pos.y].direction = Random.Range(0, 4);
				}
				else
				{
					// Turns to the next direction, wrapping 3 back to 0.
					lpos[pos.x, pos.y].direction += 1;
					if(lpos[pos.x, pos.y].direction > 3)
					{
						lpos[pos.x, pos.y].direction = 0;
					}
				}
			}
		}
		
		for(int j = 0; j < xBlocks; j++)
		{
			for(int i = 0; i < yBlocks; i++)
			{
				GridPos pos2 = new GridPos(j,i);
				
				if(lpos[j, i].open)
				{
					gridLevel.SetGridFlags(pos2, GridFlags.Passable);
				}
			}
		}
		// Each pick keeps drawing random cells until gridLevel.IsWall reports one, then makes that
		// cell Passable.
		for(int j = 0; j < clearNum; j++)
		{
			GridPos pos2 = new GridPos(Random.Range(0, xBlocks), Random.Range(0, yBlocks));
			while(!gridLevel.IsWall(pos2.x, pos2.y))
			{
				pos2 = new GridPos(Random.Range(0, xBlocks), Random.Range(0, yBlocks));
			}
			
			gridLevel.SetGridFlags(pos2, GridFlags.Passable);
		}
		
		// The same bands opened before the walk are now set to Flyable, overwriting any Passable
		// written above.
		for(int j = 0; j < border; j++)
		{
			for(int i = 0; i < 20; i++)
			{
				GridPos pos2;
				if(keepClear != 1)
				{
					pos2 = new GridPos(j,i);
					gridLevel.SetGridFlags(pos2, GridFlags.Flyable);
				}
				if(keepClear != 2)
				{
					pos2 = new GridPos(i,j);
					gridLevel.SetGridFlags(pos2, GridFlags.Flyable);
				}
				if(keepClear != 1)
				{
					pos2 = new GridPos(xBlocks-j-1,i);
					gridLevel.SetGridFlags(pos2, GridFlags.Flyable);
				}
				if(keepClear != 2)
				{
					pos2 = new GridPos(i,yBlocks-j-1);
					gridLevel.SetGridFlags(pos2, GridFlags.Flyable);
				}
			}
		}

		// With every side banded, the four cells just inside the band corners also become Flyable.
		// For border 2 on a 21-wide grid these are (2,2), (18,2), (18,18) and (2,18).
		if(keepClear == 0)
		{
			gridLevel.SetGridFlags(new GridPos(border,border), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(xBlocks-border-1,border), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(xBlocks-border-1,yBlocks-border-1), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(border,yBlocks-border-1), GridFlags.Flyable);
		}

		
		if(centrePoint)
		{
			// With the start at (9,9), mX and mY are 11. Cells 10 to 12 on each axis become
			// Passable, and that centre is returned instead of the start.
			int mX = 10+(startPos.x%2), mY = 10+(startPos.y%2);
			startPos.x = mX;
			startPos.y = mY;
			for(int j = mX-1; j < mX+2; j++)
			{
				for(int i = mY-1; i < mY+2; i++)
				{
					GridPos pos2 = new GridPos(j,i);
					gridLevel.SetGridFlags(pos2, GridFlags.Passable);
				}
			}
		}
		
		return startPos;
	}
}
