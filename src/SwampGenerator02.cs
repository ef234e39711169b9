/*
 * Fills a grid with square clumps of blocking cells on an open field, where each cell in a clump
 * is randomly Destructible or Flyable. The constructor stores the room count and size limits.
 * Generate opens the whole grid, then places up to roomNumber clumps, either avoiding existing
 * ones or allowed to overlap. It returns the position given by the base generator.
 */
using UnityEngine;
using System.Collections.Generic;

public class SwampGenerator02 : GeneratorBase 
{
	private int roomNumber;
	private int numPlants;
	private int maxRoomSize;
	private int minRoomSize;
	private bool roomOverlap;

	public SwampGenerator02(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap)
	{
		roomNumber = _roomNumber;
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		// Only the maximum is raised to at least 2; minRoomSize is kept as passed.
		if(maxRoomSize < 2)
		{
			maxRoomSize = 2;
		}
		roomOverlap = _roomOverlap;

		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The work below uses the inherited gridLevel field. The returned position comes from this
		// base call and is not changed.
		GridPos pos = base.Generate(_gridLevel);
		Debug.Log("STARTED GENERATING");

		gridLevel.ResetGrid();

		//make all passable
		for(int i = 0; i < xBlocks; i++)
		{
			for(int j = 0; j < yBlocks; j++)
			{
				GridPos tempPos = new GridPos(i, j);
				gridLevel.SetGridFlags(tempPos, GridFlags.Passable);
			}
		}
		
		List<Vector3> roomMidpoints = new List<Vector3>();


		int numberOfDirtBlocks = 999;
		// Example: a 40 by 20 grid gives floor(800 / 2.1) = 380.
		int targetDirtBlocks = Mathf.FloorToInt((xBlocks * yBlocks) / 2.1f);

		for(int i = 0; i < roomNumber; i++)
		{
			// Dirt is counted on each pass. While it is below the target, the whole grid is set
			// Passable again before the next clump, which clears earlier clumps.
			numberOfDirtBlocks = gridLevel.CountDirt();

			//if there is enough space, for another room
			if(numberOfDirtBlocks < targetDirtBlocks)
			{
				//make all passable again
				for(int j = 0; j < xBlocks; j++)
				{
					for(int k = 0; k < yBlocks; k++)
					{
						GridPos tempPos = new GridPos(j, k);
						gridLevel.SetGridFlags(tempPos, GridFlags.Passable);
					}
				}
			}

			int roomSize, startingXPos, startingYPos;
			// Random.Range with ints excludes the upper bound, so the +1 makes maxRoomSize
			// reachable. The start range keeps the clump inside the grid.
			roomSize = Random.Range(minRoomSize, maxRoomSize + 1);

			startingXPos = Random.Range(0, xBlocks - roomSize);
			startingYPos = Random.Range(0, yBlocks - roomSize);

			if(!roomOverlap)
			{
				bool overlapping = true;

				// Up to 150 placements are tried, and if all of them overlap, this clump is
				// skipped.
				int attempts = 150;

				while(overlapping && attempts > 0)
				{
					attempts--;
					overlapping = false;

					//check whether any wall exist in room location, if they do throw roll again
					for(int j = startingXPos; j < startingXPos + roomSize + 1; j++)
					{
						for(int k = startingYPos; k < startingYPos + roomSize + 1; k++)
						{
							// The check covers one extra column and row past the clump, so a new
							// clump cannot touch an existing one on its high-x or high-y side.
							if((gridLevel.GetGridFlags(new GridPos(j, k)) & GridFlags.Destructible) > 0 ||
							   (gridLevel.GetGridFlags(new GridPos(j, k)) & GridFlags.Flyable) > 0)
							{
								overlapping = true; 
							}
						}
					}

					//generate walls
					if(!overlapping)
					{
						// Setting attempts to 0 ends the retry loop once this clump is drawn.
						attempts = 0;

						GridPos roomPos = new GridPos();
						for(int j = startingXPos; j < startingXPos + roomSize; j++)
						{
							for(int k = startingYPos; k < startingYPos + roomSize; k++)
							{
								roomPos.x = j;
								roomPos.y = k;

								bool emptyCorner = true;
								// Each of the four corners stays passable with a 50% chance. For
								// example, size 3 at (5,5) has corners (5,5), (5,7), (7,5) and
								// (7,7).
								if(j == startingXPos || j == startingXPos + roomSize - 1)
								{
									if(k == startingYPos || k == startingYPos + roomSize - 1)
									{
										if(Random.Range(0,2) == 1)
										{
											emptyCorner = false;
										}
									}
								}

								if(emptyCorner)
								{
									if(Random.Range(0, 2) == 1)
									gridLevel.SetGridFlags(new GridPos(j, k), GridFlags.Destructible);
									else
										gridLevel.SetGridFlags(new GridPos(j, k), GridFlags.Flyable);

								}

							}
						}
					}
					else
					{
						//pick new random spawn points
						roomSize = Random.Range(minRoomSize, maxRoomSize + 1);
						// Rerolled starts begin at 1 instead of 0.
						startingXPos = Random.Range(1,xBlocks - roomSize);
						startingYPos = Random.Range(1,yBlocks - roomSize);
					}
				}
			}
			else		//rooms overlapping are permitted
			{
				// When overlap is allowed, the clump plus a one-cell border is first set Passable,
				// skipping out-of-bounds cells, and then the clump is filled.
				GridPos roomPos = new GridPos();
				//make a slightly bigger empty area to make sure that corridors dont overlap with rooms
				for(int j = startingXPos - 1; j < startingXPos + roomSize + 1; j++)
				{
					for(int k = startingYPos - 1; k < startingYPos + roomSize + 1; k++)
					{
						roomPos.x = j;
						roomPos.y = k;

						if(gridLevel.InBounds(roomPos))
							gridLevel.SetGridFlags(roomPos, GridFlags.Passable);
					}
				}

				for(int j = startingXPos; j < startingXPos + roomSize; j++)
				{
					for(int k = startingYPos; k < startingYPos + roomSize; k++)
					{
						roomPos.x = j;
						roomPos.y = k;

						if(Random.Range(0, 2) == 1)
							gridLevel.SetGridFlags(roomPos, GridFlags.Destructible);
						else
							gridLevel.SetGridFlags(roomPos, GridFlags.Flyable);
					}
				}
			}
		}
		
		Debug.Log("DONE GENERATING");

		return pos;
	}
}
