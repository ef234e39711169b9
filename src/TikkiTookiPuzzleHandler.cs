/*
 * Replaces any DodgePotionItem added to the inventory with a DodgePotion100Item by queuing a
 * removal and a new add.
 */
using System;

public class TikkiTookiPuzzleHandler : GameEventHandler
{
	private Type dungeonType;

	private bool triggered;

	private bool pietyMet;
	
	public TikkiTookiPuzzleHandler(Type _dungeonType) : base(99)
	{
		this.typeList.Add(typeof(InventoryAddItemEvent));
		dungeonType = _dungeonType;
		triggered = false;
		pietyMet = false;
	}
	
	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		// The exact type match means the queued DodgePotion100Item add does not trigger this
		// replacement again.
		if (_event.item.GetType() == typeof(DodgePotionItem))
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new DodgePotion100Item()));
		}
	}
}
