/*
 * When a non-boss enemy dies in the main dungeon, finds the trap cells nearest the player and
 * turns up to three of them into passable floor. It then marks the cells around each cleared trap
 * dirty and reapplies the tileset to the grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OasisDungeonHandler : GameEventHandler
{
	public OasisDungeonHandler() : base(4)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
	}
	
	protected float CheckDistance(GridPos g1, GridPos g2)
	{
		// Euclidean distance between cells; cells (0, 0) and (3, 4) are 5 apart.
		return Mathf.Sqrt( (g1.x - g2.x) * (g1.x - g2.x) + (g1.y - g2.y) * (g1.y - g2.y));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (!_event.enemy.IsBoss && _event.enemy.ParentLevel.IsMainDungeon)
		{
			int i, j, k;
			
			// Close traps nearby.
			
			// Get Traps
			GridPos playerPos = new GridPos(_event.player.GridPosX, _event.player.GridPosY);
			List<GridPos> traps2 = new List<GridPos>();
			for (i=0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (j=0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					if( (GameManager.gridManager.CurrentGrid.terrain[i, j].Flags & GridFlags.Trap) > 0 )
					{
						int inserted = 0;
						// The insertion index is capped at 4, which keeps the first four entries
						// as the nearest traps in ascending order while farther ones sit unordered
						// behind them; a tie goes in front of the existing entry.
						while( inserted < traps2.Count && inserted < 4)
						{
							if( CheckDistance(new GridPos(i, j), playerPos) <= CheckDistance(traps2[inserted], playerPos))
							{
								break;
							}
							inserted++;
						}
						traps2.Insert(inserted, new GridPos(i, j));
					}
				}
			}
			
			GridLevel grid = GameManager.gridManager.CurrentGrid;
			// The nearest trap is taken from the front three times; with fewer than three traps
			// the extra passes do nothing.
			for(i = 0; i < 3; i++)
			{
				if(traps2.Count > 0)
				{
					grid.SetGridFlags(traps2[0], (GridFlags) (grid.terrain[traps2[0].x, traps2[0].y].Flags & ~(GridFlags.Trap)));
					grid.SetGridFlags(traps2[0], (GridFlags) (grid.terrain[traps2[0].x, traps2[0].y].Flags | GridFlags.Passable));
					// Dirty is set on the 3 by 3 block around the cleared trap, skipping cells
					// outside the grid.
					for(j = traps2[0].x-1; j < traps2[0].x+2; j++)
					{
						for(k = traps2[0].y-1; k < traps2[0].y+2; k++)
						{
							if(j >= 0 && j < grid.xBlocks && k >= 0 && k < grid.yBlocks)
							{
								grid.SetGridFlags(new GridPos(j, k), (GridFlags) (grid.terrain[j, k].Flags | GridFlags.Dirty));
							}
						}
					}
					traps2.RemoveAt(0);
				}
				
			}

			grid.Tileset.ReApplyTo(grid);
		}
	}
}
