/*
 * Gives the player a mana potion on each bonus conversion. If the inventory has no room, the
 * potion is spawned on the player's cell.
 */
using UnityEngine;

public class RaceGnomeHandler : GameEventHandler {
	public RaceGnomeHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		ManaPotionItem item = new ManaPotionItem();
		if(_event.player.Inventory.CanAddItem(item)) {
			// Added at the end of the queue, after the conversion's other events.
			EventManager.AddEventAtEndOfQueue(new InventoryAddItemEvent(_event.player, item));
		}
		else {
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.player.GridPosX, _event.player.GridPosY), item));
		}
	}
}
