/*
 * Builds rooms and corridors while keeping a band around one middle row or column free for a
 * river. Generate picks that canal axis, then carves rooms and four-way corridors until CountDirt
 * reaches its target. It then pours a winding Flyable river along the axis and makes one whole
 * line across it Passable as a crossing. Finally it picks a spawn point away from the axis and
 * clears the 3×3 around it.
 */
using UnityEngine;
using System.Collections.Generic;


public class StandardRiverGenerator : GeneratorBase {
	private int minRoomSize;
	private int maxRoomSize;
	private int riverTwist;
	private bool roomOverlap;

	//Constructor.
	public StandardRiverGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, int _riverTwist) {

		minRoomSize = _minRoomSize;
		maxRoomSize = _maxRoomSize;
		// Rooms are always stamped without an overlap test.
		roomOverlap = true;
		riverTwist = _riverTwist;
		// riverTwist is at least 2, so the river runs at least two cells between sideways shifts.
		if (riverTwist < 2) { riverTwist = 2; }
	    xBlocks = _xBlocks;
	    yBlocks = _yBlocks;

	}

	/// <summary>
	/// Walks from _startPos in steps of (_diffX, _diffY), making each cell Passable, and always
	/// writes the start cell. The walk ends by pushing a coordinate to -1 when it reaches the
	/// outermost column or row, when a vertical walk comes within 2 columns of _forbidX, or when a
	/// horizontal walk comes within 2 rows of _forbidY. A forbid value of -5 never triggers.
	/// </summary>
	public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY, int _forbidX, int _forbidY) {
		GridPos currPos = new GridPos(_startPos.x,_startPos.y);
		bool isInWall = false;
		while(gridLevel.InBounds(currPos)) {
			if (gridLevel.IsWall(currPos.x,currPos.y)) {
				isInWall = true;
			}
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.x += _diffX;
			currPos.y += _diffY;
			if (currPos.x == 0 || currPos.x == (xBlocks-1)) {
				currPos.x = -1;
			}
			if (currPos.y == 0 || currPos.y == (yBlocks-1)) {
				currPos.y = -1;
			}
			if (Mathf.Abs(currPos.x - _forbidX) <= 2 && _diffY != 0) {
				currPos.x = -1;
			}
			if (Mathf.Abs(currPos.y - _forbidY) <= 2 && _diffX != 0) {
				currPos.x = -1;
			}
		}
	}

	//Generate and return a grid.
	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos gridPos;
		gridPos = base.Generate(_gridLevel);
		gridLevel.ResetGrid();
		List<Vector3> doorPos = new List<Vector3>();

		int lastNum = 1;
		int numDes = Mathf.FloorToInt((xBlocks*yBlocks)/2.1f);
		Debug.Log(numDes);
		int canalXAxis = -5;
		int canalYAxis = -5;
		if (Random.Range(0,2) == 1) {
			// The canal sits on column xBlocks/2 - 1 (9 on a 20-wide grid) or on the matching row,
			// chosen 1 in 2; the other axis keeps -5.
			canalXAxis = (gridLevel.xBlocks/2)-1;
		} else {
			canalYAxis = (gridLevel.yBlocks/2)-1;
		}
		while (gridLevel.CountDirt() < numDes) {

			if (lastNum == gridLevel.CountDirt()) {
				gridLevel.ResetGrid();
			}
			lastNum = gridLevel.CountDirt();
			int currX, currY;
			int roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
			currX = Random.Range(0,(xBlocks-(roomSize))+1);
			currY = Random.Range(0,(yBlocks-(roomSize))+1);
			// Re-rolls until the room's corner is more than roomSize away from the canal on both
			// axes; e.g. canal column 9 with size 4 rejects currX 5..13. The -5 axis can still
			// reject small values: size 6 rejects currY 0 and 1.
			while (Mathf.Abs(currX-canalXAxis) <= roomSize || Mathf.Abs(currY-canalYAxis) <= roomSize) {
				currX = Random.Range(0,(xBlocks-(roomSize))+1);
				currY = Random.Range(0,(yBlocks-(roomSize))+1);
			}
			if(!roomOverlap) {
				bool badPlace = true;
				int attempts = 150;
				while (badPlace && attempts > 0) {
					attempts--;
					badPlace = false;
					if (!badPlace) {
						attempts = 0;
						gridPos = new GridPos();
						for(int x = currX; x < (currX+(roomSize)); x++) {
							if (attempts == 1) { break; }
							for(int y = currY; y < (currY+(roomSize)); y++) {
								gridPos.x = x;
								gridPos.y = y;
								gridLevel.SetGridFlags(gridPos,GridFlags.Passable);
							}
						}
					} else {
						roomSize = Random.Range(minRoomSize,(maxRoomSize+1));
						currX = Random.Range(1,(xBlocks-(roomSize)));
						currY = Random.Range(1,(yBlocks-(roomSize)));
					}
				}
			} else {
				gridPos = new GridPos();
				for(int x = (currX); x < (currX+(roomSize)); x++) {
					for(int y = (currY); y < (currY+(roomSize)); y++) {
						gridPos.x = x;
						gridPos.y = y;
						gridLevel.SetGridFlags(gridPos,GridFlags.Passable);
					}
				}
			}
			// Even-rounded corridor start inside the room; corridors run all four ways and stop
			// short of the canal.
			currX = Random.Range((currX+1),(currX+(roomSize)))/2*2;
			currY = Random.Range((currY+1),(currY+(roomSize)))/2*2;
			gridPos = new GridPos(currX,currY);
			MakeCorridor(gridPos,-1,0,canalXAxis,canalYAxis);
			MakeCorridor(gridPos,1,0,canalXAxis,canalYAxis);
			MakeCorridor(gridPos,0,-1,canalXAxis,canalYAxis);
			MakeCorridor(gridPos,0,1,canalXAxis,canalYAxis);

		}


		int startX, startY, dirX, dirY;
		if (canalXAxis > -1) {
			// The river starts on the grid edge at the canal index minus 1, plus 0, 1 or 2, and
			// flows straight across.
			startX = (canalXAxis-1)+Random.Range(0,3);
			startY = 0;
			dirX = 0;
			dirY = 1;
		} else {
			startX = 0;
			startY = (canalYAxis-1)+Random.Range(0,3);
			dirX = 1;
			dirY = 0;
		}
		int pourX = startX;
		int pourY = startY;
		int twist = riverTwist;
		while (gridLevel.InBounds(pourX,pourY)) {
			gridLevel.SetGridFlags(new GridPos(pourX,pourY),GridFlags.Flyable);
			twist --;
			// Once the counter runs out, each step has a 1 in 2 chance to shift the river one cell
			// toward the canal axis, or to a random side when on it. The counter resets only when
			// a shift happens, and the shifted cell is also marked so the river stays connected.
			if (twist <= 0) {
				if (Random.Range(0,2) == 0) {
					twist = riverTwist;
					if (dirX == 0) {
						if (pourX < canalXAxis) { pourX++; }
						else if (pourX > canalXAxis) { pourX--; }
						else if (pourX == canalXAxis) {
							if (Random.Range(0,2) == 0) {
								pourX--;
							} else {
								pourX++;
							}
						}
					} else if (dirY == 0) {
						if (pourY < canalYAxis) { pourY++; }
						else if (pourY > canalYAxis) { pourY--; }
						else if (pourY == canalYAxis) {
							if (Random.Range(0,2) == 0) {
								pourY--;
							} else {
								pourY++;
							}
						}
					}

					gridLevel.SetGridFlags(new GridPos(pourX,pourY),GridFlags.Flyable);
				}
			}
			pourX += dirX;
			pourY += dirY;
		}
	
		pourX = -1;
		pourY = -1;
		bool goodChan = false;
		while (!goodChan) {
			if (canalXAxis >= 0) {
				int lowest = -1;
				int highest = -1;
				int fullWater = 0;
				// Draws random rows until one has at most one Flyable cell and a clear cell on
				// each side of the canal column, so rows where the river shifts are skipped. The
				// chosen row becomes Passable, and Flyable cells keep Flyable.
				while (lowest < 0 || (highest < 0 || fullWater > 1)) {
					lowest = -1;
					highest = -1;
					fullWater = 0;
					pourY = Random.Range(0,gridLevel.yBlocks);
					for (int x = 0; x < gridLevel.xBlocks; x++) {
						if ((gridLevel.GetGridFlags(new GridPos(x,pourY)) & GridFlags.Flyable) > 0) {
							fullWater ++;
						} else if (gridLevel.IsClear(x,pourY)) {
							if (x < canalXAxis) {
								lowest = x;
							}
							if (x > canalXAxis) {
								highest = x;
							}
						}
					}
				}
				for (int x = 0; x < gridLevel.xBlocks; x++) {
					if ((gridLevel.GetGridFlags(new GridPos(x,pourY)) & GridFlags.Flyable) > 0) {
						gridLevel.SetGridFlags(new GridPos(x,pourY),gridLevel.GetGridFlags(new GridPos(x,pourY)) | GridFlags.Passable);
					} else {
						gridLevel.SetGridFlags(new GridPos(x,pourY),GridFlags.Passable);
					}
				}
				goodChan = true;
			} else {
				int lowest = -1;
				int highest = -1;
				int fullWater = 0;
				// Same crossing search with rows and columns swapped.
				while (lowest < 0 || (highest < 0 || fullWater > 1)) {
					lowest = -1;
					highest = -1;
					fullWater = 0;
					pourX = Random.Range(0,gridLevel.xBlocks);
					for (int y = 0; y < gridLevel.yBlocks; y++) {
						if ((gridLevel.GetGridFlags(new GridPos(pourX,y)) & GridFlags.Flyable) > 0) {
							fullWater ++;
						} else if (gridLevel.IsClear(pourX,y)) {
							if (y < canalYAxis) {
								lowest = y;
							}
							if (y > canalYAxis) {
								highest = y;
							}
						}
					}
				}
				for (int y = 0; y < gridLevel.yBlocks; y++) {
					if ((gridLevel.GetGridFlags(new GridPos(pourX,y)) & GridFlags.Flyable) > 0) {
						gridLevel.SetGridFlags(new GridPos(pourX,y),gridLevel.GetGridFlags(new GridPos(pourX,y)) | GridFlags.Passable);
					} else {
						gridLevel.SetGridFlags(new GridPos(pourX,y),GridFlags.Passable);
					}
				}
				goodChan = true;
			}
		}
		bool goodSpawn = false;
		while (!goodSpawn) {
			// Redraws until the point is at least 4 away from the canal index on the canal's axis;
			// the -5 axis never rejects a point.
			gridPos = gridLevel.GetRandomClearGridPos(2);
			goodSpawn = true;
			if (Mathf.Abs(gridPos.x-canalXAxis) < 4 || Mathf.Abs(gridPos.y-canalYAxis) < 4) {
				goodSpawn = false;
			}
		}
		if (goodSpawn) {
			for (int x = gridPos.x - 1; x < gridPos.x + 2; x++) {
				for (int y = gridPos.y - 1; y < gridPos.y + 2; y++) {
					gridLevel.SetGridFlags(new GridPos(x,y),GridFlags.Passable);
				}
			}
		}
		return gridPos;
	}
}
