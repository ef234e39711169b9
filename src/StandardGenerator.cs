/*
 * Carves square Passable rooms into a freshly reset grid until CountDirt reaches a size-based
 * target, running corridors from each room toward the middle of the grid. A round that leaves
 * CountDirt unchanged resets the whole grid, so generation starts over rather than stalling.
 * Without overlap, a room needs wall on every cell of its area plus a one-cell border.
 */
using UnityEngine;
using System.Collections.Generic;


public class StandardGenerator : GeneratorBase {
	private int minRoomSize;
	private int maxRoomSize;
	private bool roomOverlap;

	//Constructor.
	public StandardGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap = false) {

		minRoomSize = _minRoomSize;
		maxRoomSize = _maxRoomSize;
		roomOverlap = _roomOverlap;
	    xBlocks = _xBlocks;
	    yBlocks = _yBlocks;

	}

	//Generate and return a grid.
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos gridPos;
		gridPos = base.Generate(_gridLevel);
		gridLevel.ResetGrid();
		List<Vector3> doorPos = new List<Vector3>();

		int lastNum = 1;
		// 20×20 gives floor(400 / 2.5) = 160; grids with a side of 10 or less use area / 2.1.
		int numDes = Mathf.FloorToInt((xBlocks*yBlocks)/2.1f);
		if (xBlocks > 10 && yBlocks > 10) {
			numDes = Mathf.FloorToInt((xBlocks*yBlocks)/2.5f);
		}
		while (gridLevel.CountDirt() < numDes) {

			// lastNum starts at 1 and afterwards holds the count from the previous round.
			if (lastNum == gridLevel.CountDirt()) {
				gridLevel.ResetGrid();
			}
			lastNum = gridLevel.CountDirt();
			int currX, currY;
			int roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
			currX = Random.Range(1,(xBlocks-(roomSize)));
			currY = Random.Range(1,(yBlocks-(roomSize)));
			if(!roomOverlap) {
				bool badPlace = true;
				int attempts = 150;
				while (badPlace && attempts > 0) {
					attempts--;
					badPlace = false;
					// The check runs from one cell before the room to one cell after it on each
					// axis.
					for(int x = (currX - 1); x < (currX+(roomSize+1)); x++) {
						for(int y = (currY - 1); y < (currY+(roomSize+1)); y++) {
							if (!gridLevel.IsWall(x,y)) {
								badPlace = true;
							}
						}
					}
					if (!badPlace) {
						attempts = 0;
						GridPos roomPos = new GridPos();
						for(int x = currX; x < (currX+(roomSize)); x++) {
							for(int y = currY; y < (currY+(roomSize)); y++) {
								roomPos.x = x;
								roomPos.y = y;
								gridLevel.SetGridFlags(roomPos,GridFlags.Passable);
							}
						}
					} else {
						roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
						currX = Random.Range(1,(xBlocks-(roomSize)));
						currY = Random.Range(1,(yBlocks-(roomSize)));
					}
				}
			} else {
				GridPos roomPos = new GridPos();
				for(int x = (currX); x < (currX+(roomSize)); x++) {
					for(int y = (currY); y < (currY+(roomSize)); y++) {
						roomPos.x = x;
						roomPos.y = y;
						gridLevel.SetGridFlags(roomPos,GridFlags.Passable);
					}
				}
			}
			// Corridor start is a random cell inside the room past its first row and column,
			// rounded down to even; e.g. currX 5 with size 4 draws 6, 7 or 8 and yields 6, 6 or 8.
			currX = Random.Range((currX+1),(currX+(roomSize)))/2*2;
			currY = Random.Range((currY+1),(currY+(roomSize)))/2*2;
			GridPos corridorPos = new GridPos(currX,currY);
			// Corridors head toward coordinate 10 on each axis: left when x is 10 or more, right
			// otherwise, and the same for down and up.
			if (corridorPos.x >= 10) {
				MakeCorridor(corridorPos,-1,0);
			}
			if (corridorPos.x < 10) {
				MakeCorridor(corridorPos,1,0);
			}
			if (corridorPos.y >= 10) {
				MakeCorridor(corridorPos,0,-1);
			}
			if (corridorPos.y < 10) {
				MakeCorridor(corridorPos,0,1);
			}

		}
		return gridPos;
	}
}
