/*
 * Rewrites a builder's pickup list for a PickupSwapGenEvent: removes the listed types first, then
 * adds each listed type, giving gold spawns a Chooser over 1, 2 and 3 and other types no
 * arguments.
 */
using System;

public class EnchantmentHandler : GameEventHandler
{
	public EnchantmentHandler() : base(1)
	{
		this.typeList.Add(typeof(PickupSwapGenEvent));
	}

	public virtual void ProcessGameEvent(PickupSwapGenEvent _event)
	{
		foreach (Type type in _event.removePickups)
		{
			_event.parentBuilder.RemoveItemEvent(type);
		}
		foreach (Type type2 in _event.addPickups)
		{
			object[] array;
			if (type2 == typeof(GoldSpawnEvent))
			{
				array = new object[]
				{
					new Chooser(new object[]
					{
						1,
						2,
						3
					}, true)
				};
			}
			else
			{
				array = new object[0];
			}
			_event.parentBuilder.AddItemEvent(type2, array, default(GridPos));
		}
	}
}
