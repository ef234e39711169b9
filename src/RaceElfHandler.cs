/*
 * Raises the player's max mana by one on each bonus conversion.
 */
using UnityEngine;

public class RaceElfHandler : GameEventHandler {
	public RaceElfHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.ManaMax++;
	}
}
