/*
 * Builds a four-way mirrored map. Rooms and corridors are carved in the lower-left quadrant until
 * enough dirt exists, and then that quadrant is copied to the other three. With inverse set, cells
 * are afterwards reduced to Passable or Destructible, and passable stripes and a centre band are
 * cut. Finally the grid is scanned for a start cell surrounded by passable cells, falling back to
 * the base generator's position.
 */
using UnityEngine;
using System.Collections.Generic;

public class SymmetryGenerator : GeneratorBase 
{
	private int minRoomSize;
	private int maxRoomSize;
	private bool roomOverlap;
	private bool inverse;

	public SymmetryGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap = false, bool _inverse = false)
	{
		minRoomSize = _minRoomSize;
		maxRoomSize = _maxRoomSize;
		roomOverlap = _roomOverlap;
		inverse = _inverse;

		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos pos = base.Generate(_gridLevel);

		gridLevel.ResetGrid();

		List<Vector3> roomMidpoints = new List<Vector3>();

		int oldDirt = 1;
		// Target dirt is floor(xBlocks * yBlocks / 2.1); for example, 20 by 20 gives 190.
		int targetDirt = Mathf.FloorToInt((xBlocks*yBlocks)/2.1f);

		Debug.Log(targetDirt);
		//Start generating small empty spaces
		while(gridLevel.CountDirt() < targetDirt)
		{
			// If a full pass added no dirt, the grid is reset and carving starts over. oldDirt
			// starts at 1, so the first pass is compared against 1.
			if(oldDirt == gridLevel.CountDirt())
			{
				gridLevel.ResetGrid();
			}
			oldDirt = gridLevel.CountDirt();


			int roomSize, startingXPos, startingYPos;
			roomSize = Random.Range(minRoomSize, maxRoomSize + 1);

			// The first placement is limited to the lower-left quadrant, which is the part
			// mirrored later.
			startingXPos = Random.Range(1, xBlocks/2 - roomSize);
			startingYPos = Random.Range(1, yBlocks/2 - roomSize);

			if(!roomOverlap)
			{
				bool overlapping = true;
				int attempts = 150;

				while(overlapping && attempts > 0)
				{
					attempts--;
					overlapping = false;

					// The scanned area is one cell wider than the room on every side, so any
					// non-wall cell there rejects the spot and rooms keep a wall gap between them.
					for(int i = startingXPos - 1; i < startingXPos + roomSize + 1; i++)
					{
						for(int j = startingYPos - 1; j < startingYPos + roomSize + 1; j++)
						{
							//check walls
							if(!gridLevel.IsWall(i,j))
							{

								overlapping = true;
							}

						}
					}

					//generate walls
					if(!overlapping)
					{
						attempts = 0;

						GridPos roomPos = new GridPos();
						for(int i = startingXPos; i < startingXPos + roomSize; i++)
						{
							for(int j = startingYPos; j < startingYPos + roomSize; j++)
							{
								roomPos.x = i;
								roomPos.y = j;

								gridLevel.SetGridFlags(roomPos, GridFlags.Passable);
							}
						}

					}
					else
					{
						//pick new random spawn points
						roomSize = Random.Range(minRoomSize, maxRoomSize + 1);
						// Rerolls draw from the full grid width and height, not only the quadrant.
						startingXPos = Random.Range(1,xBlocks - roomSize);
						startingYPos = Random.Range(1,yBlocks - roomSize);
					}
				}
			}
			else		//rooms overlapping are permitted
			{
				GridPos roomPos = new GridPos();
				for(int i = startingXPos; i < startingXPos + roomSize; i++)
				{
					for(int j = startingYPos; j < startingYPos + roomSize; j++)
					{
						roomPos.x = i;
						roomPos.y = j;

						gridLevel.SetGridFlags(roomPos, GridFlags.Passable);
					}
				}
			}

			//pick an even point inside the room
			startingXPos = Random.Range(startingXPos + 1, startingXPos + roomSize)/2*2;
			// Dividing and then multiplying by 2 rounds down to an even coordinate; for example, a
			// draw of 7 becomes 6.
			startingYPos = Random.Range(startingYPos + 1, startingYPos + roomSize)/2*2;
			GridPos midPos = new GridPos(startingXPos, startingYPos);

			//connect the rooms to each other

			//open up a path from the left, if there isn't one
			if(midPos.x >= 10)
				MakeCorridor(midPos, -1, 0);

			// A room with x below 10 carves a corridor toward +x, and also toward -x when
			// isEmptyLeft is set and inverse is not. A room at 10 or above carves only toward -x.
			if(midPos.x < 10)
			{
				MakeCorridor(midPos, 1, 0);

				bool isEmptyLeft = false;
				for(int i = 0; i < midPos.x; i++)
				{
					if((gridLevel.GetGridFlags(new GridPos(i, midPos.y)) | GridFlags.Destructible) > 0)
						isEmptyLeft = true;
				}

				//reverse connection
				if(isEmptyLeft && inverse == false)
				{
					MakeCorridor(midPos, -1, 0);
				}
			}

			if(midPos.y >= 10)
				MakeCorridor(midPos, 0, -1);

			// The same rule applies on y: below 10 the corridor goes toward +y, with an optional
			// -y corridor, and otherwise only toward -y.
			if(midPos.y < 10)
			{
				MakeCorridor(midPos, 0, 1);

				bool isEmptyDown = false;
				for(int i = 0; i < midPos.y; i++)
				{
					if((gridLevel.GetGridFlags(new GridPos(midPos.x, i)) | GridFlags.Destructible) > 0)
						isEmptyDown = true;
				}
				
				//reverse connection
				if(isEmptyDown && inverse == false)
				{
					MakeCorridor(midPos, 0, -1);
				}
			}
		}

		//make mirrored quadrants

		for(int i = 0; i < xBlocks/2; i++)
		{
			for(int j = 0; j < yBlocks/2; j++)
			{
				// Each quadrant cell is copied to its mirror in x, in both axes, and in y; for
				// example, with xBlocks 20, column 3 maps to column 16.
				GridPos currPos = new GridPos(i, j);

				//opposite x
				gridLevel.SetGridFlags(new GridPos(xBlocks - 1 - i, j), gridLevel.GetGridFlags(currPos));

				//opposite x and y
				gridLevel.SetGridFlags(new GridPos(xBlocks - 1 - i, yBlocks - 1 - j), gridLevel.GetGridFlags(currPos));

				//opposite y
				gridLevel.SetGridFlags(new GridPos(i, yBlocks - 1 - j), gridLevel.GetGridFlags(currPos));
			}
		}

		//Important to keep before checking for empty spaces
		if(inverse)
		{
			// Cells with the Passable bit become plain Passable and all others become
			// Destructible, so every cell ends in one of those two states.
			for(int i = 0; i < xBlocks; i++)
			{
				for(int j = 0; j < yBlocks; j++)
				{
					if((gridLevel.GetGridFlags(new GridPos(i, j)) & GridFlags.Passable) > 0)
						gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
					else
						gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Destructible);
				}
			}

			//stripes
			for(int j = 0; j < yBlocks; j+= 3)
			{
				// Every third row, starting at row 0, is opened across the full width.
				for(int i = 0; i < xBlocks; i++)
				{
					gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
				}
			}

			// The two middle columns are opened; for example, xBlocks 20 opens columns 9 and 10.
			for(int i = xBlocks/2 - 1; i <= xBlocks/2; i++)
			{
				for(int j = 0; j < yBlocks; j++)
				{
					gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
				}
			}
		}
		
		//Find blank spot to start the scene
		for(int i = 0; i < xBlocks; i++)
		{
			// Later matches overwrite earlier ones, so the last suitable cell in scan order wins.
			// If none qualifies, the base position is returned.
			for(int j = 0; j < yBlocks; j++)
			{
				if(SuitableStartPos(new GridPos(i,j)))
				{
					pos = new GridPos(i,j);
				}
			}
		}

		return pos;
	}

	//Only start where the whole surrounding area is passable
	private bool SuitableStartPos(GridPos _pos)
	{
		// Any neighbour that is out of bounds fails the test, so border cells never qualify. All
		// nine cells in the 3 by 3 block must have the Passable bit.
		bool pass = true;
		for(int i = _pos.x - 1; i <= _pos.x + 1; i++)
		{
			for(int j = _pos.y - 1; j <= _pos.y + 1; j++)
			{
				GridPos tempPos = new GridPos(i, j);
				if(!gridLevel.InBounds(tempPos))
				{
					pass = false;
				}

				if(gridLevel.InBounds(tempPos) && ((gridLevel.GetGridFlags(tempPos) & GridFlags.Passable) == 0))
				{
					pass = false;
				}
			}
		}

		return pass;
	}
}
