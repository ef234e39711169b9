/*
 * Ties wall removal to enemy spawns. Any spawn of an EnemyBoss subclass clears the walls in the
 * 3x3 block around its cell. Each player level-up below level 10 knocks out two random walls of
 * the main grid and spawns a Golem at each.
 */
using System;
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;

// Spawn Golems upon opening walls
public class RockGardenHandler : GameEventHandler {

	private GridLevel mainGrid;

	public RockGardenHandler(GridLevel _mainGrid) : base(10) {
		mainGrid = _mainGrid;
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(LevelUpEvent));
	}
	
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {		
		if (_event.enemyType.IsSubclassOf(typeof(EnemyBoss))) {
			// Covers gridX-1 to gridX+1 and the same range for y: a boss at (5,5) checks cells 4
			// to 6 on both axes, while one at (0,0) keeps only four in-bounds cells.
			for (int x = _event.gridX - 1; x < _event.gridX + 2; x++) {
				for (int y = _event.gridY - 1; y < _event.gridY + 2; y++) {
					if (_event.parentLevel.InBounds(x, y) && (_event.parentLevel.IsWall(x, y))) {
						EventManager.AddEvent(new WallRemoveEvent(_event.parentLevel, new GridPos(x, y)));
					}
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent (LevelUpEvent _event) { 

		if (_event.player.Level < 10) {
			for (int i = 0; i < 2; i++) {
				int x;
				int y;

				// Rebuilt on each of the two passes from the current wall layout.
				List<GridPos> possibleClear = new List<GridPos>();

				for (x = 0; x < mainGrid.xBlocks; x++) {
					for (y = 0; y < mainGrid.yBlocks; y++) {
						if (mainGrid.IsWall(x, y)) {
							possibleClear.Add(new GridPos(x, y));
						}
					}
				}

				x = -1;
				y = -1;
				if (possibleClear.Count > 0) {
					// Random.Range with int arguments excludes the upper bound, so the index stays
					// within the list.
					int random = UnityEngine.Random.Range(0, possibleClear.Count);
					x = possibleClear[random].x;
					y = possibleClear[random].y;
					if (mainGrid.IsWall(x, y)) {
						EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(x, y)));
					}
				}

				EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), _event.player.Level, mainGrid, 
						new GridPos(x, y), 
						null));
				if (GameManager.gridManager.CurrentGrid == mainGrid) {
					EventManager.AddEvent(new AnimCastFailEvent(new GridPos(x, y), 0f));
				}
			}
		}
	}
}
