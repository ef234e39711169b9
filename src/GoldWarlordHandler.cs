/*
 * Each level-up below level 10 places two goats at the player's current level inside walls of the
 * main grid.
 */
using System;

public class GoldWarlordHandler : GameEventHandler {
	private GridLevel mainGrid;

	public GoldWarlordHandler (GridLevel _mainGrid) : base(10) {
		mainGrid = _mainGrid;

		typeList.Add(typeof(LevelUpEvent));
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (LevelUpEvent _event) {
		if (_event.player.Level < 10) {
			for (int i = 0; i < 2; i++) {
				int x = -1;
				int y = -1;
				// Starting at (-1,-1), the loop keeps drawing random cells until it lands on an
				// in-bounds wall. After 100 draws it also stops at any cell that is not clear.
				for (int j=0; (!mainGrid.IsWall(x,y) || !mainGrid.InBounds(x,y)) && (j<100 || mainGrid.IsClear(x,y)); j++) {
					x = UnityEngine.Random.Range(0,mainGrid.xBlocks);
					y = UnityEngine.Random.Range(0,mainGrid.yBlocks);
				}
				// Removes the wall first so the goat spawns on an open cell; if the search ended
				// off a wall, the goat spawns where it stopped.
				if (mainGrid.IsWall(x,y)) {
					EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(x,y)));
				}
				EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat),_event.player.Level,mainGrid,new GridPos(x,y),null));
				if (GameManager.gridManager.CurrentGrid == mainGrid) {
					EventManager.AddEvent(new AnimCastFailEvent(new GridPos(x,y),0));
				}
			}
		}
	}

	#endregion
}
