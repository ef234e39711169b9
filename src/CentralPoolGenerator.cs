/*
 * Lays out square rooms of Destructible cells on a Passable grid, then turns every cell within
 * poolRadius of the grid centre into Flyable. Before each room, the whole grid goes back to
 * Passable if gridLevel.CountDirt falls below a size-based threshold. With roomOverlap false, a
 * room is placed only where its area plus one extra row and column holds no Destructible cell, and
 * its corners are each left alone half the time. With roomOverlap true, a room overwrites whatever
 * is there, inside a Passable frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class CentralPoolGenerator : GeneratorBase
{
	private int roomNumber;
	private int maxRoomSize;
	private int minRoomSize;
	private int poolRadius;
	
	private bool roomOverlap;
	
	public CentralPoolGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap, int _poolRadius)
	{
		roomNumber = _roomNumber;
		
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		// Only the maximum is clamped; a maximum below 2 becomes 2.
		if(maxRoomSize < 2)
		{
			maxRoomSize = 2;
		}
		roomOverlap = _roomOverlap;
		
		poolRadius = _poolRadius;
		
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
		
		List<Vector3> positions = new List<Vector3>();
		int dirtCount = 999;
		// For a 10 by 10 grid the threshold is floor(100 / 2.1) = 47. Above 10 on both axes it
		// becomes floor(400 / 5) = 80 for 20 by 20.
		int minCount = Mathf.FloorToInt((xBlocks * yBlocks) / 2.1f);
		if(xBlocks > 10 && yBlocks > 10)
		{
			minCount = Mathf.FloorToInt((xBlocks * yBlocks) / 5.0f);
		}
		
		for(int k = 0; k < roomNumber; k++)
		{
			dirtCount = gridLevel.CountDirt();
			if(dirtCount < minCount)
			{
				for(int i = 0; i < xBlocks; i++)
				{
					for(int j = 0; j < yBlocks; j++)
					{
						GridPos pos = new GridPos(i,j);
						gridLevel.SetGridFlags(pos, GridFlags.Passable);
					}
				}
			}
			
			int roomSize = Random.Range(minRoomSize, maxRoomSize+1);
			// The range keeps the room inside the grid. With 20 blocks and roomSize 4, x is 0 to
			// 16, so the room covers at most cells 16 to 19.
			int x = Random.Range(0, 1 + xBlocks - roomSize);
			int y = Random.Range(0, 1 + yBlocks - roomSize);
			
			if(!roomOverlap)
			{
				bool overlapping = true;
				int attempts = 150;
				
				// Ends on the first fitting spot, where attempts is set to 0, or after 150 tries.
				// If no try fits, this room is not placed.
				while(overlapping && attempts > 0)
				{
					
					attempts--;
					
					overlapping = false;
					// Scans one extra row and column beyond the room, so a room is rejected if
					// that margin touches a Destructible cell.
					for(int i = x; i < x + roomSize + 1; i++)
					{
						for(int j = y; j < y + roomSize + 1; j++)
						{
							if(gridLevel.InBounds(new GridPos(i,j)))
							{
								if((gridLevel.GetGridFlags(new GridPos(i,j)) & GridFlags.Destructible) > 0)
								{
									overlapping = true;
								}
							}
						}
					}
					
					if(!overlapping)
					{
						attempts = 0;
						
						GridPos newPos = new GridPos();
						for(int i = x; i < x + roomSize; i++)
						{
							for(int j = y; j < y + roomSize; j++)
							{
								newPos.x = i;
								newPos.y = j;
								
								bool clear = true;
								// Random.Range(0, 2) gives 0 or 1, so each of the four corner
								// cells keeps its old flags half the time.
								if(i == x || i  == x + roomSize - 1)
								{
									if(j == y || j == y + roomSize - 1)
									{
										if(Random.Range(0, 2) == 1)
										{
											clear = false;
										}
									}
								}
								
								if(clear)
								{
									gridLevel.SetGridFlags(new GridPos(i,j), GridFlags.Destructible);
								}
							}
						}
					}
					else
					{
						roomSize = Random.Range(minRoomSize, maxRoomSize+1);
						x = Random.Range(1, xBlocks - roomSize);
						y = Random.Range(1, yBlocks - roomSize);
					}
				}
			}
			else
			{
				GridPos newPos = new GridPos();
				// Clears a frame one cell wider than the room, clipped to the grid, before filling
				// the room. This also cuts into any earlier room it overlaps.
				for(int i = x-1; i < x + roomSize + 1; i++)
				{
					for(int j = y-1; j < y + roomSize + 1; j++)
					{
						newPos.x = i;
						newPos.y = j;
						if(gridLevel.InBounds(newPos))
						{
							gridLevel.SetGridFlags(newPos, GridFlags.Passable);
						}
					}
				}
				
				for(int i = x; i < x + roomSize; i++)
				{
					for(int j = y; j < y + roomSize; j++)
					{
						newPos.x = i;
						newPos.y = j;
						gridLevel.SetGridFlags(newPos, GridFlags.Destructible);
					}
				}
			}
		}
		
		
		//Critical areas
		
		GridPos criticalPos = new GridPos(xBlocks/2, yBlocks/2);
		GridPos currentPos = new GridPos();
		// criticalPos uses integer halves, for example (10,10) for a 21 by 21 grid. The pool is
		// written after all rooms, so it overwrites them.
		for(int i = 0; i < xBlocks; i++)
		{
			for(int j = 0; j < yBlocks; j++)
			{
				currentPos.x = i;
				currentPos.y = j;
				
				if(gridLevel.CheckDistance(criticalPos, currentPos) <= poolRadius)
				{
					gridLevel.SetGridFlags(currentPos, GridFlags.Flyable);
				}
			}
		}
		
		Debug.Log("DONE GENERATING");
		return returnValue;
	}
}
