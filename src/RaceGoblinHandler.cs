/*
 * Grants growing experience per conversion: 5, then 6, 7, and so on. stack persists for the
 * handler's lifetime.
 */
using UnityEngine;

public class RaceGoblinHandler : GameEventHandler {
	int stack=5;
	public RaceGoblinHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
		simulatedTypeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		EventManager.AddEvent(new ExperienceEvent(_event.player, null,stack, stack));
		stack++;
	}

	/// <summary>
	/// Predicts the experience without advancing stack. With stack 5 and 3 conversions, it gives
	/// 5+6+7 = 18.
	/// </summary>
	public void ProcessSimulatedGameEvent(PlayerConvertBonusEvent _event) {
		int amount=0;
		for(int i=0; i<_event.conversions; i++) {
			amount+=stack+i;
		}
		EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, null, amount));
	}
}
