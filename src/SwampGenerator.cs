/*
 * Builds a swamp: the grid starts fully Passable, up to roomNumber square pools of Flyable cells
 * are laid on it with gaps between them, and plants of random types are then queued to spawn on
 * clear cells. Generate returns the base Generate result unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SwampGenerator : GeneratorBase {
	private int roomNumber;
	private int maxRoomSize;
	private int numPlants;
	private bool roomOverlap;

	//Constructor.
	public SwampGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _maxRoomSize, int _numPlants) {
		roomNumber = _roomNumber;
		numPlants = _numPlants;
		maxRoomSize = _maxRoomSize;
		// maxRoomSize is at least 2, the smallest size the first roll allows.
		if (maxRoomSize < 2) { maxRoomSize = 2; }
		roomOverlap = false;
	    xBlocks = _xBlocks;
	    yBlocks = _yBlocks;
	}

	//Generate and return a grid.
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos gridPos;
		gridPos = base.Generate(_gridLevel);
		gridLevel.ResetGrid();
		for (int x = 0; x < xBlocks; x++) {
			for (int y = 0; y < yBlocks; y++) {
				GridPos newGridPos = new GridPos(x,y);
				gridLevel.SetGridFlags(newGridPos,GridFlags.Passable);
			}
		}
		List<Vector3> doorPos = new List<Vector3>();
		int lastNum = 1;
		for(int r = 0; r < roomNumber; r++) {
			lastNum = gridLevel.CountDirt();
			int currX,currY;
			int roomSize = UnityEngine.Random.Range(2,(maxRoomSize+1));
			// currX runs from 1 to xBlocks - roomSize - 1, so the block and its one-cell border
			// stay inside the grid; for that reason the check below reads flags without a bounds
			// test.
			currX = UnityEngine.Random.Range(1,(xBlocks-(roomSize)));
			currY = UnityEngine.Random.Range(1,(yBlocks-(roomSize)));
			GridPos tempPos = new GridPos();
			if(!roomOverlap) {
				bool badPlace = true;
				int attempts = 150;
				while (badPlace && attempts > 0) {
					attempts--;
					badPlace = false;
					for(int x2 = (currX-1); x2 < (currX+(roomSize+1)); x2++) {
						for(int y2 = (currY-1); y2 < (currY+(roomSize+1)); y2++) {
							// A pool is rejected if any cell of the block or its border lacks
							// Passable, so each new pool needs a one-cell Passable gap from
							// earlier ones.
							if ((gridLevel.GetGridFlags(new GridPos(x2,y2)) & GridFlags.Passable) == 0) {
								badPlace = true;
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
										if (UnityEngine.Random.Range(0,2)==1) {
											corners = false;
										}
									}
								}
								if (corners) {
									gridLevel.SetGridFlags(new GridPos(x2,y2),GridFlags.Flyable);
								}
							}
						}
					} else {
						// Re-rolls allow size 1, unlike the first roll's minimum of 2; after 150
						// failures the pool is skipped.
						roomSize = UnityEngine.Random.Range(1,(maxRoomSize+1));
						currX = UnityEngine.Random.Range(1,(xBlocks-(roomSize)));
						currY = UnityEngine.Random.Range(1,(yBlocks-(roomSize)));
					}
				}
			} else {
				tempPos = new GridPos();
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
						gridLevel.SetGridFlags(tempPos,GridFlags.Flyable);
					}
				}
			}
		}


		int plantsToSpawn = numPlants;
		// Caps the count at CountDirt - 80; e.g. a count of 100 with numPlants 30 gives 20, and a
		// count of 80 or less spawns none.
		if (plantsToSpawn+80 > gridLevel.CountDirt()) {
			plantsToSpawn = gridLevel.CountDirt()-80;
		}
		List<Type> plantUse = new List<Type>();
		// Plant is listed twice, so it is drawn 2 times in 6 and each other type 1 time in 6.
		plantUse.Add(typeof(Plant));
		plantUse.Add(typeof(Plant));
		plantUse.Add(typeof(PoisonPlant));
		plantUse.Add(typeof(BarbPlant));
		plantUse.Add(typeof(ManaBurnPlant));
		plantUse.Add(typeof(AcidPlant));
		while (plantsToSpawn > 0) {
			plantsToSpawn --;
			GridPos plantSpawnPos = gridLevel.GetRandomClearGridPos();
			// The Occupied bit is added to the cell's existing flags before the spawn event is
			// queued.
			gridLevel.SetGridFlags(plantSpawnPos,gridLevel.GetGridFlags(plantSpawnPos) | GridFlags.Occupied);
			int randomPlant = UnityEngine.Random.Range(0,plantUse.Count);
			EventManager.AddEvent(new EnemySpawnEvent(plantUse[randomPlant],11,gridLevel,plantSpawnPos,null));
		}
		return gridPos;
	}
}
