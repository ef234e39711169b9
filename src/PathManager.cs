/*
 * Finds a route from the player's cell to a target cell on the current grid level and marks it
 * with footprint sprites. GeneratePath stores the player's cell, runs an A* search that writes the
 * route into the path list through ConstructPath, then hides every pooled footprint object and
 * re-places pairs of them along each adjacent step. The route list, the footprint pool, the
 * destination and the validity flag persist between calls and are rebuilt by each GeneratePath.
 * FindBestNeighbor works on its own: it picks a next cell from a caller-supplied number grid, with
 * rules about explored cells and blood pickups.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathManager
{
	/// <summary>
	/// Cells of the last route. ConstructPath writes them from the target back to the start, so
	/// index 0 is the destination end and the last entry is the player's cell.
	/// </summary>
	protected List<GridPos> path;
	/// <summary>
	/// Pool of footprint objects reused across calls. GeneratePath only grows it two at a time and
	/// parks unused pieces off the grid, so its count stays even.
	/// </summary>
	protected List<DDGameObject> pathPieces;
	
	/// <summary>
	/// Reset to the player's cell at the start of each GeneratePath and replaced by path[0] only
	/// when ConstructPath runs, so it stays on the player's cell when the search fails.
	/// </summary>
	private GridPos currentDestination;

	/// <summary>
	/// Result of the last search: true only when A* reached the goal.
	/// </summary>
	private bool isValid;
	
	public PathManager()
	{
		path = new List<GridPos>();
		pathPieces = new List<DDGameObject>();
	}
	
	public GridPos CurrentDestination
	{
		get { return currentDestination; }
	}
	
	/// <summary>
	/// Returns the second entry of the goal-first list, which is the cell just before the
	/// destination when walking from the player. With one or no entries it falls back to the
	/// destination.
	/// </summary>
	public GridPos LastStepButOne
	{
		get 
		{ 
			if (path.Count > 1)
				return path[1];
			
			return currentDestination;
		}
	}
	
	public bool IsValid
	{
		get { return isValid; }
	}
	
	public void GeneratePath (int gridX, int gridY)
	{
		GeneratePath(gridX, gridY, false);
	}
	
	public void GeneratePath(int gridX, int gridY, bool wallAllowed)
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		
		// Seeds the destination with the player's cell so the comparison after the search can tell
		// whether ConstructPath replaced it.
		currentDestination = new GridPos (PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY);		
		GridPos oldDestination = currentDestination;			
		PlayerObject player = GameManager.player;
		path.Clear();
		
		// On success the path field is filled through ConstructPath. On failure it stays empty
		// after the Clear above.
		isValid = GeneratePathAstar (player.GridPosX, player.GridPosY, gridX, gridY, wallAllowed);		
		
		// Every pooled footprint is first moved to (-1, -1, 5), which hides the previous route.
		// Only the pieces reused below come back.
		foreach (DDGameObject tmpObj in pathPieces)
		{
			tmpObj.transform.position = new Vector3(-1, -1, 5);
		}
		// i counts down from the end of the pool and claims two pieces for each drawn segment.
		int i = pathPieces.Count;
				
		// Footprints are drawn only when the destination moved off the player's cell, so a failed
		// search leaves them all parked.
		if (oldDestination.x != currentDestination.x || oldDestination.y != currentDestination.y) {
			// The appended player cell equals the start cell that ConstructPath already wrote
			// last. The old != step test below skips that zero-length segment.
			path.Add (new GridPos (GameManager.player.GridPosX, GameManager.player.GridPosY));		
			GridPos old = new GridPos ();
			foreach (GridPos step in path)
			{
				// The first step only seeds old; an x of -1 is treated as "no previous step yet".
				if (old.x == -1)
				{
					old = new GridPos(step.x, step.y);
				}
				else if (old != step)
				{
					Vector3 posDif = new Vector3(step.x - old.x, step.y - old.y, 0);
					Vector3 pos = new Vector3 (old.x, old.y, -1.5f);
					Vector3 footDif = new Vector3(step.x - old.x, step.y - old.y, 0);
					Vector3 right = new Vector3(.01f, -1, 0);
					// Both footprints of a segment share this rotation, which turns the reference
					// direction (.01, -1, 0) onto the step direction.
					Quaternion newRot = Quaternion.FromToRotation(right, footDif);
					// Only steps to one of the eight adjacent cells are drawn, since their squared
					// length is 1 or 2, which is under 2.1. A stairs jump from FindNeighbors is
					// longer, so it gets no footprints but still advances old.
					if (posDif.sqrMagnitude < 2.1f)
					{
						// Pieces are taken in pairs from the end of the pool. Because the pool
						// only grows in pairs, i is even, and i >= 1 means two pieces are free.
						// Example: a pool of 4 serves indices 3,2 and then 1,0, and a third
						// segment creates new pieces.
						if (i >= 1)
						{				
							// Pieces sit 25% and 75% of the way from old toward step, shifted by
							// half a cell to the cell centre and then by the grid's position.
							// Example: old (2,3) to step (3,3) puts them at x 2.75 and 3.25, both
							// at y 3.5, before the grid offset.
							pathPieces[i - 1].transform.position = pos + posDif * .25f + new Vector3 (.5f, .5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
							pathPieces[i - 2].transform.position = pos + posDif * .75f + new Vector3(.5f, .5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
							pathPieces[i - 1].transform.rotation = newRot;
							pathPieces[i - 2].transform.rotation = newRot;
						}
						else
						{
							// When the pool runs out, a new pair is created and kept for later
							// calls. i then goes negative, so every later segment in this call
							// also creates new pieces.
							pathPieces.Add(DDGameObject.CreateNew(0, 0));
							pathPieces.Add(DDGameObject.CreateNew(0, 0));
							pathPieces[pathPieces.Count - 1].transform.position = pos + posDif * .25f + new Vector3 (.5f, .5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
							pathPieces[pathPieces.Count - 2].transform.position = pos + posDif * .75f + new Vector3(.5f, .5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
							SpriteBase footLeft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(0, 0, 16, 16), .5f, .5f);
							SpriteBase footRight = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(16, 0, 0, 16), .5f, .5f);
							pathPieces[pathPieces.Count -1].AddChild(footLeft);
							footLeft.transform.localPosition = new Vector3(-.25f, -.25f, 0);
							pathPieces[pathPieces.Count - 2].AddChild(footRight);
							footRight.transform.localPosition = new Vector3(-.25f, -.25f, 0);							
							pathPieces[pathPieces.Count - 1].transform.rotation = newRot;
							pathPieces[pathPieces.Count - 2].transform.rotation = newRot;
						}
						i = i - 2;				
					}
					// old advances on every distinct step, drawn or not, so each segment starts
					// where the previous one ended.
					old = step;
				}
			}		
		}
		
	}
	
	/// <summary>
	/// Runs A* over GridBlocks. The open list is kept sorted by f = g + h through SortedAdd, so its
	/// front is always the cheapest block, and closed blocks are never reopened. The method returns
	/// false before searching when the goal is out of bounds, unrevealed, a wall without
	/// _wallAllowed, or a non-wall without the Passable flag.
	/// </summary>
	protected bool GeneratePathAstar(int _startX, int _startY, int _goalX, int _goalY, bool _wallAllowed)
	{
		float tmpCost;
		GridLevel tmpGrid = GameManager.gridManager.CurrentGrid;
		
		if (!tmpGrid.InBounds (_goalX, _goalY) || !tmpGrid.IsRevealed (_goalX, _goalY))
			return false;
		if (tmpGrid.IsWall (_goalX, _goalY))
		{
			if (!_wallAllowed)
				return false;
		}
		else if ((tmpGrid.terrain [_goalX, _goalY].Flags & GridFlags.Passable) == 0)
			return false;
		
		GridBlock _start = tmpGrid.terrain[_startX, _startY];
		GridBlock _goal = tmpGrid.terrain[_goalX, _goalY];
		GridBlock _currentNode;
		List<GridBlock> open = new List<GridBlock> ();
		List<GridBlock> closed = new List<GridBlock>();
		List<GridBlock> graph;
		Dictionary<GridBlock, GridBlock> cameFrom = new Dictionary<GridBlock, GridBlock> ();
		// Holds each block's heuristic h; SortedAdd reads it together with the g table to rank
		// open entries.
		Dictionary<GridBlock, float> distance = new Dictionary<GridBlock, float> ();
		// This local g-cost table shadows the path field. ConstructPath writes the route into the
		// field, not here.
		Dictionary<GridBlock, float> path = new Dictionary<GridBlock, float> ();
		path[_start] = 0;
		distance[_start] = DistanceCostEstimate(tmpGrid, _start, _goal);
		open.Add (_start);
		// The start maps to null so that the backward walk in ConstructPath stops after adding the
		// start.
		cameFrom.Add (_start, null);
		
		while (open.Count > 0) {
			_currentNode = open [0];
			open.RemoveAt (0);
			closed.Add (_currentNode);
			if (_currentNode == _goal) {
				ConstructPath (_goal, cameFrom, _wallAllowed);
				return true;
			}
			graph = FindNeighbors (tmpGrid, _currentNode, _goal);
			foreach (GridBlock child in graph) {
				if (!(closed.Contains (child))) {
					// The child's g is the parent's g plus DistanceCostEstimate between the two,
					// so the enemy-side penalties apply to a step only when the parent holds an
					// enemy.
					tmpCost = path [_currentNode] + DistanceCostEstimate (tmpGrid, child, _currentNode);
					float newDist = DistanceCostEstimate (tmpGrid, child, _goal);
					if (!(open.Contains (child))) {
						path [child] = tmpCost;
						distance [child] = newDist;
						cameFrom.Add (child, _currentNode);						
						// A new child is inserted at its f position. cameFrom.Add cannot meet a
						// duplicate key here, because a block enters cameFrom only when it enters
						// open, and this child is in neither open nor closed.
						SortedAdd(child, (tmpCost + newDist), open, distance, path);
					} else {
						// A cheaper route to an open block replaces its parent and g and re-sorts
						// it. h is left as it was, because it depends only on the block and the
						// goal.
						if (tmpCost < path[child]) {
							path [child] = tmpCost;
							cameFrom [child] = _currentNode;
							open.Remove(child);
							SortedAdd(child, (tmpCost + newDist), open, distance, path);	
						}
					}				
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Walks cameFrom back from the goal to the start, whose parent is null, and appends each
	/// block's cell, so the path field runs goal-first. The goal itself is left out when it holds
	/// an enemy or is a wall. The route then ends beside it, and currentDestination, taken from
	/// path[0], becomes that adjacent cell.
	/// </summary>
	protected void ConstructPath(GridBlock _lastBlock, Dictionary<GridBlock, GridBlock> _cameFrom, bool _wallAllowed)
	{
		for (GridBlock currentNode = _lastBlock; currentNode != null; currentNode = _cameFrom[currentNode])
		{
			if (currentNode == _lastBlock)
			{
				if (_lastBlock.Enemy == null && !_lastBlock.IsWall)				
					path.Add(new GridPos(currentNode.GridPos));
			}
			else		
				path.Add(new GridPos(currentNode.GridPos));
		}
		
		if (path.Count > 0)
			currentDestination = new GridPos(path[0]);
	}
	
	/// <summary>
	/// Does a linear insertion before the first entry whose f (h from _distSource plus g from
	/// _pathSource) is at least _score, so the newest block goes first among equal scores. Example:
	/// existing f values 3, 5, 5, 7 with a new score of 5 insert at index 1. Every listed block
	/// must already have entries in both dictionaries.
	/// </summary>
	protected void SortedAdd(GridBlock _block, float _score, List<GridBlock> _blockList, Dictionary<GridBlock, float> _distSource, Dictionary<GridBlock, float>_pathSource)
	{
		int i = 0;
		for (; i < _blockList.Count; i++)
		{
			if (_distSource[_blockList[i]] + _pathSource[_blockList[i]] >= _score)
				break;
		}
		_blockList.Insert(i, _block);
	}
	
	/// <summary>
	/// Returns those of the eight surrounding blocks that are in bounds, revealed, free of enemies
	/// and walls, and Passable. The goal is accepted whatever it holds, which is how enemy or wall
	/// targets are reached. Stairs on the block that lead within this same grid add their target
	/// block as an extra neighbour, unless that target is the block itself.
	/// </summary>
	protected List<GridBlock> FindNeighbors(GridLevel _currentGrid, GridBlock _block, GridBlock _goal)
	{		
		List<GridBlock> theReturn = new List<GridBlock> ();
		for (int x = _block.GridPos.x - 1; x <= _block.GridPos.x + 1; x++)
		{
			for (int y = _block.GridPos.y - 1; y <= _block.GridPos.y + 1; y++)
			{
				if (!(x == _block.GridPos.x && y == _block.GridPos.y))
				{
					if (_currentGrid.InBounds (x, y) && _currentGrid.IsRevealed (x, y))
					{
						if ((!_currentGrid.IsEnemy (x, y) && !_currentGrid.IsWall (x, y) && (_currentGrid.terrain [x, y].Flags & GridFlags.Passable) != 0) || _currentGrid.terrain[x,y] == _goal)
							theReturn.Add (_currentGrid.terrain[x,y]);
					}
				}
			}
			
		}
		
		if (_block.Items.Count > 0)
		{
			foreach (PickupBase item in _block.Items)
			{
				if (item is DungeonStairsInteraction)
				{
					DungeonStairsInteraction pickup = (DungeonStairsInteraction) item;
					if (pickup.destination == _currentGrid)
					{
						GridBlock tmpBlock = _currentGrid.terrain [pickup.destPos.x, pickup.destPos.y];
						if (_block != tmpBlock)
							theReturn.Add (_currentGrid.terrain[pickup.destPos.x, pickup.destPos.y]);
					}
				}
			}
		}
		
		return theReturn;
	}
	
	/// <summary>
	/// Returns the straight-line distance between the blocks' Position values, or 0 for the same
	/// block. When the second block holds an enemy and the distance is under 1.5, extra cost is
	/// added: 2 per in-bounds block with RevealLevel below 2 in the 3x3 around the first block
	/// (itself included), 4 per AcidBloodPickup on it, and 3.5 per BloodPickup while SanguineEffect
	/// counts. Example: distance 1 with two such blocks and one acid pickup gives 1 + 4 + 4 = 9.
	/// </summary>
	protected float DistanceCostEstimate(GridLevel _gridLevel, GridBlock _currentNode, GridBlock _goal)
	{
		if (_currentNode == _goal)
			return 0;
		
		float theReturn;
		Vector2 tmpDistance = new Vector2 (_goal.Position.x - _currentNode.Position.x, _goal.Position.y - _currentNode.Position.y);
		theReturn = tmpDistance.magnitude;
		
		if (theReturn < 1.5f && _goal.Enemy != null)
		{
			int tmpUnexplored = 0;
			for (int x = _currentNode.GridPos.x - 1; x <= _currentNode.GridPos.x + 1; x++)
			{
				for (int y = _currentNode.GridPos.y - 1; y <= _currentNode.GridPos.y + 1; y++)
				{
					if (_gridLevel.InBounds(x, y))
					{
						GridBlock tmpBlock = _gridLevel.terrain[x,y];
						if (tmpBlock.RevealLevel < 2)
							tmpUnexplored += 1;
					}
				}
			}
			
			theReturn += tmpUnexplored * 2;
			
			bool tmpSanguine = GameManager.player.Effects.CheckEffect (typeof(SanguineEffect));
			// SanguineEffect stops counting at full health, so blood pickups then add no cost.
			if (tmpSanguine && GameManager.player.Health >= GameManager.player.HealthMax)
				tmpSanguine = false;
			
			foreach (PickupBase item in _currentNode.Items)
			{				
				if (item as AcidBloodPickup != null)
					theReturn += 4;
				if (tmpSanguine)
				{
					if (item as BloodPickup != null)
						theReturn += 3.5f;
				}
			}
		}
		
		return theReturn;
	}
	
	/// <summary>
	/// True when every in-bounds cell of the 3x3 square centred on the cell, the cell included, is
	/// revealed. Cells outside the grid are ignored.
	/// </summary>
	private bool isFullyExplored(GridLevel _currentGrid, int _gridX, int _gridY)
	{
		bool theReturn = true;
		for (int x = _gridX - 1; x < _gridX + 2; x++)
		{
			for (int y = _gridY - 1; y < _gridY + 2; y++)
			{
				if (_currentGrid.InBounds(x, y))
				{
					if (!_currentGrid.IsRevealed(x, y))
						theReturn = false;
				}
			}
		}
		
		return theReturn;
	}
	
	/// <summary>
	/// True when the cell holds a BloodPickup or AcidBloodPickup, but always false on the player's
	/// own cell.
	/// </summary>
	private bool BloodCheck(GridLevel _currentGrid, int _gridX, int _gridY)
	{
		bool theReturn = false;
		foreach (PickupBase pickup in _currentGrid.GetPickupList(_gridX, _gridY))
		{
			if (pickup is BloodPickup)
				theReturn = true;
			if (pickup is AcidBloodPickup)
				theReturn = true;
		}
		if (GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY)
			theReturn = false;
		
		return theReturn;
	}
	
	/// <summary>
	/// Picks a next cell around (_gridX, _gridY) from numGrid. It never takes a cell valued 999 or
	/// more, a cell valued 0 or less, an unrevealed cell or an enemy cell. A candidate wins when
	/// its value is at most the best so far, starting from pathStep, so the lowest value wins and
	/// later candidates win ties.
	/// </summary>
	public GridPos FindBestNeighbor(GridLevel _currentGrid, int _gridX, int _gridY, int[,] numGrid, ref int pathStep, bool _careFaceReveals)
	{
		GridPos returnValue = new GridPos();
		bool foundNeighbor = false;
		int currentValue = pathStep;
		// goNextBlock starts as _careFaceReveals. While it is set, cells need not be fully
		// explored, and a fully explored cell is taken even with a higher value. Taking such a
		// cell clears the flag and reruns the scans, which then accept only fully explored cells
		// valued up to pathStep.
		bool goNextBlock = _careFaceReveals;
		// Stays true until a fully explored blood-free cell is picked, or any blood-free cell
		// while goNextBlock is set. After that, blood cells can no longer replace the pick.
		bool notBloodSpot = true;
		bool doItAgain = true;
		while (doItAgain)
		{
			// Each rerun resets the pick, but goNextBlock keeps its value from the previous pass.
			returnValue = new GridPos();
			notBloodSpot = true;
			currentValue = pathStep;
			foundNeighbor = false;
			doItAgain = false;
			
			for(int x = _gridX - 1; x <= _gridX + 1; x++)
			{
				for (int y = _gridY - 1; y <= _gridY + 1; y++)
				{
					GridPos tmpPos = new GridPos(x, y);
					if (!_currentGrid.IsEnemy(x, y) && _currentGrid.InBounds(tmpPos))
					{
						if (!_careFaceReveals || goNextBlock || isFullyExplored(_currentGrid, x, y))
						{
							if (numGrid[x, y] < 999)
							{
								if (numGrid[x, y] <= currentValue || (goNextBlock && isFullyExplored(_currentGrid, x, y)))
								{
									if (!BloodCheck(_currentGrid, x, y) || notBloodSpot || goNextBlock)
									{
										if (numGrid[x, y] > 0 && _currentGrid.IsRevealed(x, y))
										{
											currentValue = numGrid[x, y];
											returnValue = new GridPos(x, y);
											if (isFullyExplored(_currentGrid, x, y) && goNextBlock)
											{
												goNextBlock = false;
												doItAgain = true;
											}
											if (!BloodCheck(_currentGrid, x, y))
											{
												if (isFullyExplored(_currentGrid, x, y) || goNextBlock)
													notBloodSpot = false;
											}
											foundNeighbor = true;
										}
									}
								}
								
							}
							
						}
					}
				}
			}
			
			// The centre column and then the centre row are scanned again after the 3x3 pass. With
			// the <= test, straight cells therefore override diagonal cells of equal value.
			for (int y = _gridY - 1; y <= _gridY+1; y++)
			{
				GridPos tmpPos = new GridPos(_gridX, y);
				if (!_currentGrid.IsEnemy(_gridX, y) && y >= 0 && y < _currentGrid.yBlocks && _currentGrid.InBounds(tmpPos))
				{
					if (!_careFaceReveals || goNextBlock || isFullyExplored(_currentGrid, _gridX, y))
					{
						if (numGrid[_gridX, y] < 999)
						{
							if (numGrid[_gridX, y] <= currentValue || (goNextBlock && isFullyExplored(_currentGrid, _gridX, y)))
							{
								if (!BloodCheck(_currentGrid, _gridX, y) || notBloodSpot || goNextBlock)
								{
									if (numGrid[_gridX, y] > 0 && _currentGrid.IsRevealed(_gridX, y))
									{
										currentValue = numGrid[_gridX, y];
										returnValue = new GridPos(_gridX, y);
										if (isFullyExplored(_currentGrid, _gridX, y) && goNextBlock)
										{
											goNextBlock = false;
											doItAgain = true;
										}
										if (!BloodCheck(_currentGrid, _gridX, y))
										{
											if (isFullyExplored(_currentGrid, _gridX, y) || goNextBlock)
												notBloodSpot = false;
										}
										foundNeighbor = true;
									}
								}
								
							}
							
						}
						
					}
					
				}
			}
			
			for (int x = _gridX - 1; x <= _gridX + 1; x++)
			{
				GridPos tmpPos = new GridPos(x, _gridY);
				if (!_currentGrid.IsEnemy(x, _gridY) && x >= 0 && x < _currentGrid.xBlocks && _currentGrid.InBounds(tmpPos))
				{
					if (!_careFaceReveals || goNextBlock || isFullyExplored(_currentGrid, x, _gridY))
					{
						if (numGrid[x, _gridY] < 999)
						{
							if (numGrid[x, _gridY] <= currentValue || (goNextBlock && isFullyExplored(_currentGrid, x, _gridY)))
							{
								if (!BloodCheck(_currentGrid, x, _gridY) || notBloodSpot || goNextBlock)
								{
									if (numGrid[x, _gridY] > 0 && _currentGrid.IsRevealed(x, _gridY))
									{
										currentValue = numGrid[x, _gridY];
										returnValue = new GridPos(x, _gridY);
										if (isFullyExplored(_currentGrid, x, _gridY) && goNextBlock)
										{
											goNextBlock = false;
											doItAgain = true;
										}
										if (!BloodCheck(_currentGrid, x, _gridY))
										{
											if (isFullyExplored(_currentGrid, x, _gridY) || goNextBlock)
												notBloodSpot = false;
										}		
										foundNeighbor = true;
									}
								}
								
							}
						}
					}
				}
			}
		}
		
		// With no usable neighbour, stairs on this cell that lead within the same grid to a cell
		// numbered pathStep + 1 are taken, and pathStep is advanced through the ref parameter.
		// Otherwise the default GridPos is returned.
		if(!foundNeighbor)
		{
			foreach(PickupBase pickup in _currentGrid.GetPickupList(_gridX, _gridY))
			{
				if(pickup is DungeonStairsInteraction)
				{
					DungeonStairsInteraction dsi = (DungeonStairsInteraction)pickup;
					if(dsi.destination == _currentGrid && numGrid[dsi.destPos.x, dsi.destPos.y] == pathStep + 1)
					{
						returnValue = new GridPos(dsi.destPos.x, dsi.destPos.y);
						pathStep = pathStep + 1;
					}
				}
			}
		}
		return returnValue;
	}
}
