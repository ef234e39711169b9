/*
 * Builds linked pairs of stairs and moves the player through them. The spawn handler first shifts
 * either end off any cell that already holds stairs. It then creates one interaction on each grid,
 * each pointing at the other's grid and cell, and places both. Using stairs switches the current
 * grid and queues a move to the stored destination cell.
 */
using UnityEngine;

public class DungeonStairsHandler : GameEventHandler {

    public DungeonStairsHandler()
        : base((int)GameEventPriority.Color) {
        typeList.Add(typeof(DungeonStairsSpawnEvent));
        typeList.Add(typeof(DungeonStairsEvent));
    }

	public virtual  void ProcessGameEvent( DungeonStairsSpawnEvent _event) {

		foreach(PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
		{
			// Only the exact DungeonStairsInteraction type triggers the shift; the chosen cell is
			// written back into the event so both stairs use it.
			if(pickup.GetType() == typeof(DungeonStairsInteraction)){
				GridPos newGridPosFrom = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
				_event.gridX  = newGridPosFrom.x;
				_event.gridY  = newGridPosFrom.y;
				break;
			}

		}

		foreach(PickupBase pickup in _event.destinationGrid.GetPickupList(_event.destinationPosition.x, _event.destinationPosition.y))
		{
			if(pickup.GetType() == typeof(DungeonStairsInteraction)){
				GridPos newGridPosTo = _event.destinationGrid.FindRandomSuitableItemPos(_event.destinationPosition);
				_event.destinationPosition.x = newGridPosTo.x;
				_event.destinationPosition.y = newGridPosTo.y;
				break;
			}
		}
		
		DungeonStairsInteraction stairsTo;
		DungeonStairsInteraction stairsFrom = new DungeonStairsInteraction (_event.parentLevel, _event.destinationGrid, _event.destinationPosition);
		// Stairs placed on a different grid get the StairsUp graphic; stairs within the same grid
		// use the default.
		if (_event.destinationGrid != _event.parentLevel) {
			stairsTo = new DungeonStairsInteraction (_event.destinationGrid, _event.parentLevel, new GridPos (_event.gridX, _event.gridY), CustomTileGraphic.StairsUp);
		} else {
			stairsTo = new DungeonStairsInteraction (_event.destinationGrid, _event.parentLevel, new GridPos (_event.gridX, _event.gridY));
		}
		stairsFrom.PlaceInGrid (_event.parentLevel, _event.gridX, _event.gridY);
		stairsTo.PlaceInGrid (_event.destinationGrid, _event.destinationPosition.x, _event.destinationPosition.y);
	}

	public virtual  void ProcessGameEvent( DungeonStairsEvent _event) {
		GameManager.gridManager.SetCurrentGrid (_event.stairs.destination);
		EventManager.AddEvent (new MoveEvent(_event.stairs.destPos.x, _event.stairs.destPos.y));
    }
}
