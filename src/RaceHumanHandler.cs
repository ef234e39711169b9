/*
 * Adds 10 to the player's bonus damage percentage on each bonus conversion.
 */
using UnityEngine;

public class RaceHumanHandler : GameEventHandler {
	public RaceHumanHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.BonusDamagePercentage+=10;
	}
}
