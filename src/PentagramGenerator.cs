/*
 * Builds a fixed 20×20 level of round Passable islands on a Flyable background, or a Destructible
 * one when fillChasms is set. Generate grows a first island at the centre, then adds islands at
 * random points until CountDirt reaches a target, restarting with a lower target after 100 misses
 * in a row. Each island is then linked to the first island and to its nearest neighbour, by stair
 * events or carved lines depending on stairsMode. Five fixed lines are cut in from the borders,
 * the ring around the centre cell becomes Flyable, and the returned spawn point lies two cells
 * above the first centre.
 */
using UnityEngine;
using System.Collections.Generic;


public class PentagramGenerator : GeneratorBase {

	private float minIslandRadius;
	private float maxIslandRadius;
	private bool fillChasms;
	private bool fillIsles;
	private int stairsMode;
	private bool derpIslands;

	//Constructor.
	public PentagramGenerator(float _minIslandRadius, float _maxIslandRadius, bool _derpIslands, bool _fillChasms, int _stairsMode, bool _fillIsles) {
		minIslandRadius = _minIslandRadius;
		maxIslandRadius = _maxIslandRadius;
		fillChasms = _fillChasms;
		fillIsles = _fillIsles;
		// The two fill modes exclude each other; fillChasms wins.
		if (fillChasms) { fillIsles = false; }
		derpIslands = _derpIslands;
		stairsMode = _stairsMode;
		// The size is fixed here; the hard-coded coordinates in Generate assume this 20×20 grid.
		xBlocks = 20;
		yBlocks = 20;
	}

	//Generate a grid.
	public override GridPos Generate(GridLevel _gridLevel) {
	
		GridPos gridPos;
		gridPos = base.Generate(_gridLevel);
		List<GridPos> centres = new List<GridPos>();
		List<List<GridPos>> allIslands = new List<List<GridPos>>();
		GridFlags defaultFlag = GridFlags.Flyable;
		if (fillChasms) {
			defaultFlag = GridFlags.Destructible;
		}
		gridLevel.ResetGrid(defaultFlag);
		GridPos firstIslandPos = new GridPos(xBlocks/2,yBlocks/2);
		allIslands.Add(BuildFirstIsland(firstIslandPos));
		centres.Add(firstIslandPos);

		// Target for CountDirt: floor(400 / 1.7) = 235 on this grid, or floor(400 / 2.1) = 190
		// with fillIsles.
		int fillTiles = Mathf.FloorToInt((xBlocks*yBlocks)/1.7f);
		if (fillIsles) { fillTiles = Mathf.FloorToInt((xBlocks*yBlocks)/2.1f);}
		int timeOut = 0;
		while (gridLevel.CountDirt() < fillTiles) {
			timeOut++;
			GridPos testPos;
			// Candidates lie in 1..19 on each axis, since the int Range upper bound is exclusive.
			testPos = new GridPos(Random.Range(1,xBlocks),Random.Range(1,yBlocks));
			// An island can only start where no cell in the 3×3 around the point already has
			// Passable.
			if (emptySurround(testPos)) {
				List<GridPos> newIsland = BuildIsland(testPos,minIslandRadius,maxIslandRadius);
				if (newIsland != null) {
					allIslands.Add(newIsland);
					centres.Add(testPos);
					timeOut = 0;
				}
			}
			// After 100 rounds in a row without a new island, the grid and both lists are rebuilt
			// from the first island alone, and the target drops by one to ease the exit condition.
			if (timeOut >= 100) {
				gridLevel.ResetGrid(defaultFlag);
				fillTiles--;
				timeOut = 0;
				centres.Clear();
				allIslands.Clear();
				allIslands.Add(BuildFirstIsland(firstIslandPos));
				centres.Add(firstIslandPos);
			}
			// With fillIsles, every round makes Destructible each cell whose full 3×3
			// neighbourhood is in bounds and made only of Passable or Destructible cells, except
			// the first centre and cells within distance 4 that lie above it.
			if (fillIsles) {
				for (int x = 0; x < xBlocks; x++) {
					for (int y = 0; y < yBlocks; y++) {
						GridPos newGridPos = new GridPos(x,y);
						if (SuitableWallSurround (newGridPos)) {
							if (GetDistance(newGridPos,centres[0]) > 4f || newGridPos.y <= centres[0].y) {
								if (newGridPos.x != centres[0].x || newGridPos.y != centres[0].y) {
									gridLevel.SetGridFlags(newGridPos,GridFlags.Destructible);
								}
							}
						}
					}
				}
			}
		}
		// Entry i holds the index of the centre nearest to centre i, or -1 when there is no other
		// centre.
		List<int> closestIslandCentres = new List<int>();
		for (int i = 0; i < centres.Count; i++) {
			int closest = -1;
			// 199 exceeds any distance on a 20×20 grid, whose diagonal is about 26.9.
			float closestDist = 199f;
			// The search starts at 1, so the first island is never recorded as a nearest
			// neighbour; it is linked to every island separately below.
			for (int o = 1; o < centres.Count; o++) {
				if (i != o) {
					if (GetDistance (centres[i],centres[o]) < closestDist) {
						closestDist = GetDistance (centres[i],centres[o]);
						closest = o;
					}
				}
			}
			closestIslandCentres.Add(closest);
		}
		for (int i = 1; i < closestIslandCentres.Count; i++) {
			// Every other island gets a link to the first island, then one to its nearest
			// neighbour.
			SetupTunnel(centres,allIslands,0,i);
			if (closestIslandCentres[i] >= 0) {
				SetupTunnel(centres,allIslands,i,closestIslandCentres[i]);
				// When the pair is mutual, the partner's entry is cleared so the same two islands
				// are not linked again from the other side.
				if (closestIslandCentres[closestIslandCentres[i]] == i || closestIslandCentres[closestIslandCentres[i]] == 0) {
					closestIslandCentres[closestIslandCentres[i]] = -1;
				}
			}
		}

		//BOTTOM
		GridPos currPos = new GridPos(10,0);
		// Cuts a Passable line straight up from (10,0) until the next cell already has Passable;
		// the loop has no other exit, so such a cell must lie on the path.
		while (true) {
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.y++;
			if ((gridLevel.GetGridFlags(currPos) & GridFlags.Passable) > 0) {
				break;
			}
		}
		//LEFT
		currPos = new GridPos(2,7);
		// The next four lines run diagonally inward from fixed border points, each stopping the
		// same way at the first Passable cell ahead.
		while (true) {
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.y++;
			currPos.x++;
			if ((gridLevel.GetGridFlags(currPos) & GridFlags.Passable) > 0) {
				break;
			}
		}
		//RIGHT
		currPos = new GridPos(18,7);
		while (true) {
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.y++;
			currPos.x--;
			if ((gridLevel.GetGridFlags(currPos) & GridFlags.Passable) > 0) {
				break;
			}
		}
		//LEFT BOTTOM
		currPos = new GridPos(5,18);
		while (true) {
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.y--;
			currPos.x++;
			if ((gridLevel.GetGridFlags(currPos) & GridFlags.Passable) > 0) {
				break;
			}
		}
		//RIGHT BOTTOM
		currPos = new GridPos(15,18);
		while (true) {
			gridLevel.SetGridFlags(currPos,GridFlags.Passable);
			currPos.y--;
			currPos.x--;
			if ((gridLevel.GetGridFlags(currPos) & GridFlags.Passable) > 0) {
				break;
			}
		}


		// The eight cells around (10,10), the first island's centre, become Flyable, leaving the
		// centre cell itself as it was.
		gridLevel.SetGridFlags(new GridPos(9,9),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10,9),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11,9),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9,10),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11,10),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9,11),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10,11),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11,11),GridFlags.Flyable);

		gridPos = new GridPos();
		gridPos.x = centres[0].x;
		// Spawn point: two cells above the first centre, i.e. (10,12).
		gridPos.y = centres[0].y + 2;
		return gridPos;
	}

	/// <summary>
	/// If the random radius yields too small an island, retries once with the radius fixed at
	/// maxIslandRadius; the result can still be null.
	/// </summary>
	private List<GridPos> BuildFirstIsland(GridPos _centre) {
		List<GridPos> island = BuildIsland(_centre,minIslandRadius,maxIslandRadius);
		if (island == null) {
			island = BuildIsland(_centre,maxIslandRadius,maxIslandRadius);
		}
		return island;
	}

	float GetDistance(GridPos _pos1, GridPos _pos2) {
		float tempDist;
		tempDist = Vector2.Distance(new Vector2(_pos1.x,_pos1.y),new Vector2(_pos2.x,_pos2.y));
		return tempDist;
	}
	/// <summary>
	/// Picks the clear cell on the target island nearest the source centre, and the clear cell on
	/// the source island nearest the target centre; if no cell qualifies, that end stays a freshly
	/// constructed GridPos.
	/// </summary>
	void SetupTunnel(List<GridPos> _centres, List<List<GridPos>> _islands, int _fromIndex, int _toIndex) {
		float shortest = 1000f;
		GridPos startPos = new GridPos();
		foreach (GridPos checkPos in _islands[_toIndex]) {
			if (GetDistance(checkPos,_centres[_fromIndex]) < shortest) {
				if (gridLevel.IsClear(checkPos.x,checkPos.y)) {
					startPos = checkPos;
					shortest = GetDistance(checkPos,_centres[_fromIndex]);
				}
			}
		}
		shortest = 1000f;
		GridPos endPos = new GridPos();
		if (_islands.Count < _fromIndex+1 || _fromIndex < 0) {
			Debug.Log("Error detected in tunnel generation: _fromIndex out of range ("+_fromIndex+")");
			Debug.Log("Generation continuing ...");
			return;
		}
		foreach (GridPos checkPos in _islands[_fromIndex]) {
			if (GetDistance(checkPos,_centres[_toIndex]) < shortest) {
				if (gridLevel.IsClear(checkPos.x,checkPos.y)) {
					endPos = checkPos;
					shortest = GetDistance(checkPos,_centres[_toIndex]);
				}
			}
		}
		// Links are made only when both ends are in bounds: mode 1 queues a stairs event between
		// them and marks both occupied, mode 0 carves a path, and any other mode links nothing.
		if (gridLevel.InBounds(startPos) && gridLevel.InBounds(endPos)) {
			if (stairsMode == 1) {
				EventManager.AddEvent(new DungeonStairsSpawnEvent(gridLevel,startPos,gridLevel,endPos));
				gridLevel.SetOccupied(startPos);
				gridLevel.SetOccupied(endPos);
			} else if (stairsMode == 0) {
				int startX=startPos.x;
				int startY=startPos.y;
				// Moves x and y toward the end by at most one each, so the path runs diagonally,
				// then straight; e.g. (2,2) to (5,3) visits (3,3), (4,3), (5,3). Destructible
				// cells become plain Passable, and Flyable cells gain Passable on top.
				while(startX!=endPos.x || startY!=endPos.y) {
					if (startX<endPos.x) { startX++; } else if (startX>endPos.x) { startX--; }
					if (startY<endPos.y) { startY++; } else if (startY>endPos.y) { startY--; }
					if ((gridLevel.GetGridFlags(new GridPos(startX,startY)) & GridFlags.Destructible) > 0) {
						gridLevel.SetGridFlags(new GridPos(startX,startY),GridFlags.Passable);
					}
					if ((gridLevel.GetGridFlags(new GridPos(startX,startY)) & GridFlags.Flyable) > 0) {
						gridLevel.SetGridFlags(new GridPos(startX,startY),gridLevel.GetGridFlags(new GridPos(startX,startY)) | GridFlags.Passable);
					}
				}
			}
		}
	}

	List<GridPos> BuildIsland(GridPos _centre, float _radiusMin, float _radiusMax) {
	List<GridPos> islandPositions = new List<GridPos>();
	islandPositions.Add(_centre);

		Vector2 centre = new Vector2(_centre.x,_centre.y);
		// With derpIslands the radius is re-rolled for every cell, giving ragged outlines;
		// otherwise one radius serves the whole island.
		float radius = Random.Range(_radiusMin,_radiusMax);
		for (int x = 0; x < xBlocks; x++) {
			for (int y = 0; y < yBlocks; y++) {
				if (derpIslands) {
					radius = Random.Range(_radiusMin,_radiusMax);
				}
				if (Vector2.Distance(centre,new Vector2(x,y)) <= radius) {
					// Cells are only collected here, and the grid is written only once the island
					// is accepted, so every check sees the grid as it was before this island.
					if (emptySurround(new GridPos(x,y))) {
						SetConnectedPassable(new GridPos(x,y), _centre, islandPositions);
					}
				}
			}
		}
		// An island is accepted only with at least radiusMax² cells, e.g. 9 for a maximum radius
		// of 3; a rejected island leaves the grid unchanged and returns null.
		if (islandPositions.Count >= (_radiusMax*_radiusMax)) {
			foreach (GridPos newGridPos in islandPositions) {
				gridLevel.SetGridFlags(newGridPos,GridFlags.Passable);
			}
			return islandPositions;
		} else {
			return null;
		}


	}

	/// <summary>
	/// Adds the position, then recurses one step toward the centre, each axis moving by the sign of
	/// its difference, while the next cell has no Passable neighbour; this chains each collected
	/// cell back toward the centre.
	/// </summary>
	void SetConnectedPassable(GridPos _newConnection, GridPos _centre, List<GridPos> currentIsland) {

		if (_newConnection != _centre) {
			if (!currentIsland.Contains(_newConnection)) {
				currentIsland.Add(_newConnection);
			}
			int differenceX = _centre.x-_newConnection.x;
			int differenceY = _centre.y-_newConnection.y;
			if (differenceX > 0) { differenceX = 1; }
			if (differenceX < 0) { differenceX = -1; }
			if (differenceY > 0) { differenceY = 1; }
			if (differenceY < 0) { differenceY = -1; }
			if (emptySurround(new GridPos(_newConnection.x+differenceX, _newConnection.y+differenceY))) {
				SetConnectedPassable(new GridPos(_newConnection.x+differenceX, _newConnection.y+differenceY), _centre, currentIsland);
			}
		}

	}

	/// <summary>
	/// True when no in-bounds cell in the 3×3 block around _pos, itself included, has the Passable
	/// bit; out-of-bounds cells count as empty.
	/// </summary>
	bool emptySurround(GridPos _pos) {
		bool empty = true;
		for (int x = (_pos.x-1); x <= (_pos.x+1); x++) {
			for (int y = (_pos.y-1); y <= (_pos.y+1); y++) {
				GridPos checkPos = new GridPos(x,y);
				if (gridLevel.InBounds(checkPos)) {
					if ((gridLevel.GetGridFlags(checkPos) & GridFlags.Passable) == GridFlags.Passable) {
						empty = false;
					}
				}
			}
		}
		return empty;
	}
	/// <summary>
	/// True only when the whole 3×3 block is in bounds and every cell in it has Passable or
	/// Destructible, so border cells never qualify.
	/// </summary>
	bool SuitableWallSurround(GridPos _pos) {
		bool suitableWall = true;
		for (int x = (_pos.x-1); x <= (_pos.x+1); x++) {
			for (int y = (_pos.y-1); y <= (_pos.y+1); y++) {
				GridPos checkPos = new GridPos(x,y);
				if (!gridLevel.InBounds(checkPos)) {
					suitableWall = false;
				}
				if (gridLevel.InBounds(checkPos)) {
					if ((gridLevel.GetGridFlags(checkPos) & GridFlags.Passable) == 0) {
						if ((gridLevel.GetGridFlags(checkPos) & GridFlags.Destructible) == 0) {
							suitableWall = false;
						}
					}
				}
			}
		}
		return suitableWall;
	}


}
