/*
 * Subscribes to item-use attempts and blood-pool drinks, passing 15 to the base; drinking from a
 * blood pool grants 1 mana while BloodMagePowerHungryEffect is active.
 */
using UnityEngine;

public class ClassBloodmageHandler : GameEventHandler
{

	public ClassBloodmageHandler() : base(15)
	{
		typeList.Add (typeof(InventoryTryUseItemEvent));
		typeList.Add (typeof(PlayerDrinkBloodpoolEvent));
	}

	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		if (_event.itemType == typeof(ManaPotionItem))
		{
		}
	}

	public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		if (_event.player.Effects.CheckEffect(typeof(BloodMagePowerHungryEffect)))
		{
			_event.player.AddMana(1);
		}
	}
}
