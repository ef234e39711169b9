/*
 * Applies terrain edits to a GridLevel. Wall and floor events set the cell's flags, mark the 3x3
 * block around it Dirty, queue an animation and schedule a TerrainReApplyEvent. The terrainClean
 * flag batches these edits: only the first edit since the last redraw queues a reapply, and
 * handling the reapply sets the flag back. Petrifying an enemy turns its cell into a wall, and the
 * occupancy event clears Occupied flags that no enemy, wall or player backs.
 */
using UnityEngine;

public class TerrainChangeHandler : GameEventHandler
{
	protected bool terrainClean;
	
	public TerrainChangeHandler() : 
			base(5)
	{
		// Each listed type has a matching ProcessGameEvent overload below.
		this.typeList.Add(typeof(WallRemoveEvent));
		this.typeList.Add(typeof(WallAddEvent));
		this.typeList.Add(typeof(FloorRemoveEvent));
		this.typeList.Add(typeof(FloorAddEvent));
		this.typeList.Add(typeof(EnemyPetrifyEvent));
		this.typeList.Add(typeof(TerrainReApplyEvent));
		this.typeList.Add(typeof(OccupyFlagRemovalEvent));
		this.terrainClean = true;
	}
	
	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		// Of the add and remove handlers, only this one checks bounds; an out-of-range position is
		// ignored.
		if (!_event.grid.InBounds(_event.pos.x, _event.pos.y))
			return;
		
		GridLevel grid = _event.grid;
		
		// Clears Destructible and then adds Passable while keeping the other flags. Resetting
		// PetrifiedSpriteNumber to -1 also drops any petrified look.
		grid.SetGridFlags(_event.pos, (grid.terrain[_event.pos.x, _event.pos.y].Flags & ~GridFlags.Destructible));
		grid.SetGridFlags(_event.pos, (grid.terrain[_event.pos.x, _event.pos.y].Flags | GridFlags.Passable));
		grid.terrain[_event.pos.x, _event.pos.y].PetrifiedSpriteNumber = -1;
		// Covers x-1 through x+1 and y-1 through y+1. At position (0,5), column -1 fails the
		// bounds test, so only 6 cells are marked.
		for (int i = _event.pos.x - 1; i < _event.pos.x + 2; i++)
		{
			for (int j = _event.pos.y - 1; j < _event.pos.y + 2; j++)
			{
				if (i >= 0 && i < grid.xBlocks && j >= 0 && j < grid.yBlocks)
				{
					grid.SetGridFlags(new GridPos(i, j), (grid.terrain[i, j].Flags | GridFlags.Dirty));
				}
			}
		}
		
		// The animation plays only when the edited grid is the one being shown.
		if (grid == GameManager.gridManager.CurrentGrid)
		{
			EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));
		}
		
		//prepare terrain for update
		if (this.terrainClean)
		{
			// Queued at the end, so every edit already in the queue lands before the single
			// redraw. For example, removing three walls in one batch gives one reapply.
			EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
			this.terrainClean = false;
		}
	}
	
	public virtual void ProcessGameEvent(WallAddEvent _event)
	{
		//we want to make sure that we're only adding the wall to the grid specified in the event
		GridLevel grid = _event.grid;
		
		// This assignment replaces all the cell's flags with Destructible alone, and the grid
		// comes from the event.
		grid.SetGridFlags(_event.pos, GridFlags.Destructible);
		for (int i = _event.pos.x - 1; i < _event.pos.x + 2; i++)
		{
			for (int j = _event.pos.y - 1; j < _event.pos.y + 2; j++)
			{
				if (i >= 0 && i < grid.xBlocks && j >= 0 && j < grid.yBlocks)
				{
					grid.SetGridFlags(new GridPos(i, j), (grid.terrain[i, j].Flags | GridFlags.Dirty));
				}
			}
		}
		EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));
		
		//prepare terrain for update
		if (this.terrainClean)
		{
			EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
			this.terrainClean = false;
		}
	}
	
	public virtual void ProcessGameEvent(FloorRemoveEvent _event)
	{
		// Floor events always edit the current grid and overwrite the cell's flags with a single
		// value.
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		
		grid.SetGridFlags(_event.pos, GridFlags.Flyable);
		for (int i = _event.pos.x - 1; i < _event.pos.x + 2; i++)
		{
			for (int j = _event.pos.y - 1; j < _event.pos.y + 2; j++)
			{
				if (i >= 0 && i < grid.xBlocks && j >= 0 && j < grid.yBlocks)
				{
					grid.SetGridFlags(new GridPos(i, j), (grid.terrain[i, j].Flags | GridFlags.Dirty));
				}
			}
		}
		EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));
		
		//prepare terrain for update
		if (this.terrainClean)
		{
			EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
			this.terrainClean = false;
		}
	}
	
	public virtual void ProcessGameEvent(FloorAddEvent _event)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;

		grid.SetGridFlags(_event.pos, GridFlags.Passable);
		for (int i = _event.pos.x - 1; i < _event.pos.x + 2; i++)
		{
			for (int j = _event.pos.y - 1; j < _event.pos.y + 2; j++)
			{
				if (i >= 0 && i < grid.xBlocks && j >= 0 && j < grid.yBlocks)
				{
					grid.SetGridFlags(new GridPos(i, j), (grid.terrain[i, j].Flags | GridFlags.Dirty));
				}
			}
		}
		EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));
		
		//prepare terrain for update
		if (this.terrainClean)
		{
			EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
			this.terrainClean = false;
		}
	}
	
	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		
		GridPos wallPos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);
		// The mask 0x3FF keeps the low ten bits, and the inverted mask keeps the rest. Only the
		// two group values tested below set a petrified number; any other group leaves it
		// unchanged.
		int spriteNumber = (_event.enemy.SpriteNum & 0x3FF);
		int spriteGroup = (_event.enemy.SpriteNum & ~0x3FF);
		
		//change terrain to wall
		EventManager.AddEvent(new WallAddEvent(grid, wallPos));
		
		if (spriteGroup == 0x1400)
		{
			// The wall add is only queued, so the number is stored first; WallAddEvent does not
			// reset it.
			grid.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8400 | spriteNumber;
		}
		else if (spriteGroup == 0x2000)
		{
			grid.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8800 | spriteNumber;
		}
	}
	
	public virtual void ProcessGameEvent(TerrainReApplyEvent _event)
	{
		GridLevel grid = _event.grid;

		// ReApplyTo returns how many dirty cells it redrew; the refresh plays at most one break
		// sound whatever the count.
		int wallBreaks = grid.Tileset.ReApplyTo(grid);
		
		if (wallBreaks > 0)
		{
			// The flag passed to the sound event is true only when more than 18 cells were redrawn.
			EventManager.AddEvent(new AudioWallBreakEvent(0f, (wallBreaks > 18)));
		}
		
		// Marks terrain clean again, so the next edit schedules a fresh reapply.
		terrainClean = true;
	}
	
	public virtual void ProcessGameEvent(OccupyFlagRemovalEvent _event)
	{
		for (int xCell = 0; xCell < _event.grid.xBlocks; xCell++)
		{
			for (int yCell = 0; yCell < _event.grid.yBlocks; yCell++)
			{
				// Scans the whole grid and clears only the Occupied flag, and only on cells with
				// no enemy, wall or player.
				if (!_event.grid.IsEnemy(xCell, yCell) &&
					!_event.grid.IsWall(xCell, yCell) &&
					!_event.grid.IsPlayer(xCell, yCell) &&
					((int)_event.grid.GetGridFlags(new GridPos(xCell, yCell)) & (int)GridFlags.Occupied) > 0)
				{
					_event.grid.SetGridFlags(new GridPos(xCell, yCell), 
						(_event.grid.GetGridFlags(
							new GridPos(xCell, yCell)) & ~GridFlags.Occupied));
				}
			}
		}
	}
}
