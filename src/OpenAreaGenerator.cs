/*
 * Builds an open level: the grid starts all Passable and up to roomNumber square blocks of
 * Destructible cells are scattered on it. Generate calls the base Generate first, works on the
 * inherited gridLevel, and returns the base result unchanged. Before placing its block, each round
 * compares CountDirt with a size-based threshold and may wipe the grid back to Passable.
 */
using UnityEngine;
using System.Collections.Generic;


public class OpenAreaGenerator : GeneratorBase {
	private int roomNumber;
	private int maxRoomSize;
	private int minRoomSize;
	private bool roomOverlap;

	//Constructor.
	public OpenAreaGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap = false) {
		roomNumber = _roomNumber;
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		// Only maxRoomSize is raised to at least 2; minRoomSize is kept as given.
		if (maxRoomSize < 2) { maxRoomSize = 2; }
		roomOverlap = _roomOverlap;
	    xBlocks = _xBlocks;
	    yBlocks = _yBlocks;
	}

	//Generate and return a grid.
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos gridPos;
		gridPos = base.Generate(_gridLevel);
		Debug.Log("STARTED GENERATING");
		gridLevel.ResetGrid();
		for (int x = 0; x < xBlocks; x++) {
			for (int y = 0; y < yBlocks; y++) {
				GridPos newGridPos = new GridPos(x,y);
				gridLevel.SetGridFlags(newGridPos,GridFlags.Passable);
			}
		}
		List<Vector3> doorPos = new List<Vector3>();
		int lastNum = 999;
		// Threshold for CountDirt is area / 2.1, or area / 5 when both sides exceed 10; e.g. 10×10
		// gives 47 and 20×20 gives 80.
		int numDes = Mathf.FloorToInt((xBlocks*yBlocks)/2.1f);
		if (xBlocks > 10 && yBlocks > 10) {
			numDes = Mathf.FloorToInt((xBlocks*yBlocks)/5f);
		}
		for(int r = 0; r < roomNumber; r++) {
			lastNum = gridLevel.CountDirt();
			// When CountDirt is below numDes at the start of a round, every cell is set back to
			// Passable, removing blocks placed in earlier rounds.
			if(lastNum < numDes) {
				for (int x = 0; x < xBlocks; x++) {
					for (int y = 0; y < yBlocks; y++) {
						GridPos newGridPos = new GridPos(x,y);
						gridLevel.SetGridFlags(newGridPos,GridFlags.Passable);
					}
				}
			}
			int currX,currY;
			// The int Range excludes its upper bound, so +1 makes maxRoomSize reachable; positions
			// run from 1 to xBlocks - roomSize - 1, e.g. 20 wide with size 5 gives 1..14.
			int roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
			currX = Random.Range(1,(xBlocks-(roomSize)));
			currY = Random.Range(1,(yBlocks-(roomSize)));
			GridPos tempPos = new GridPos();
			if(!roomOverlap) {
				bool badPlace = true;
				int attempts = 150;
				while (badPlace && attempts > 0) {
					attempts--;
					badPlace = false;
					// The test square spans roomSize+1 cells per side from currX, so it reaches
					// one cell past the block on the high side only; out-of-bounds cells are
					// ignored.
					for(int x2 = (currX); x2 < (currX+(roomSize+1)); x2++) {
						for(int y2 = (currY); y2 < (currY+(roomSize+1)); y2++) {
							if (gridLevel.InBounds(new GridPos(x2,y2))) {
								if ((gridLevel.GetGridFlags(new GridPos(x2,y2)) & GridFlags.Destructible) > 0) {
									badPlace = true;
								}
							}
						}
					}
					if (!badPlace) {
						attempts = 0;
						tempPos = new GridPos();
						for(int x2 = currX; x2 < (currX+(roomSize)); x2++) {
							for(int y2 = currY; y2 < (currY+(roomSize)); y2++) {
								tempPos.x = x2;
								tempPos.y = y2;
								bool corners = true;
								// Each of the four corner cells is left out with a 1 in 2 chance.
								if (x2==currX || x2==currX+(roomSize-1)) {
									if (y2==currY || y2==currY+(roomSize-1)) {
										if (Random.Range(0,2)==1) {
											corners = false;
										}
									}
								}
								if (corners) {
									gridLevel.SetGridFlags(new GridPos(x2,y2),GridFlags.Destructible);
								}
							}
						}
					} else {
						// A clash re-rolls size and position; after 150 clashes the round places
						// nothing.
						roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
						currX = Random.Range(1,(xBlocks-(roomSize)));
						currY = Random.Range(1,(yBlocks-(roomSize)));
					}
				}
			} else {
				tempPos = new GridPos();
				// Clears the block plus a one-cell border to Passable, with bounds checks, then
				// fills the whole block; corners are never trimmed here.
				for(int x2 = (currX-1); x2 < (currX+(roomSize+1)); x2++) {
					for(int y2 = (currY-1); y2 < (currY+(roomSize+1)); y2++) {
						tempPos.x = x2;
						tempPos.y = y2;
						if (gridLevel.InBounds(tempPos)) {
							gridLevel.SetGridFlags(tempPos,GridFlags.Passable);
						}
					}
				}
				for(int x2 = (currX); x2 < (currX+(roomSize)); x2++) {
					for(int y2 = (currY); y2 < (currY+(roomSize)); y2++) {
						tempPos.x = x2;
						tempPos.y = y2;
						gridLevel.SetGridFlags(tempPos,GridFlags.Destructible);
					}
				}
			}
		}
		Debug.Log("DONE GENERATING");
		return gridPos;
	}
}
