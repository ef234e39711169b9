/*
 * Every successful mana spend adds 3 to the player's conversion amount and queues a
 * ConvertButtonExitEvent behind all pending events. A PlayerConvertBonusEvent installs a new
 * ManaStrengthHandler.
 */
using UnityEngine;

using Archetypes;

public class ClassTransmuterHandler: GameEventHandler
{
	public ClassTransmuterHandler() : base(15)
	{
		typeList.Add(typeof(SpendManaSuccessEvent));
		typeList.Add (typeof(PlayerConvertBonusEvent));
	}

	#region Game Events


	public void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
		GameManager.player.AddConversionAmount(3);
		EventManager.AddEventAtEndOfQueue(new ConvertButtonExitEvent(null));
	}

	public void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		EventManager.AddHandler(new ManaStrengthHandler());
	}

	#endregion

}
