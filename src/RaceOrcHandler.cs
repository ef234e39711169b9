/*
 * Adds 2 to the player's base damage on each bonus conversion.
 */
using UnityEngine;

public class RaceOrcHandler : GameEventHandler {
	int stack=1;
	public RaceOrcHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.BaseDamage+=2;
	}
}
