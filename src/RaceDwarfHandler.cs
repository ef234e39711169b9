/*
 * On each bonus conversion, raises the player's max health by their level (+4 at level 4) and
 * counts one more health bonus.
 */
using UnityEngine;

public class RaceDwarfHandler : GameEventHandler {
	public RaceDwarfHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.HealthMax+=_event.player.Level;
		_event.player.HealthBonus++;
	}
}
