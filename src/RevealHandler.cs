/*
 * Forwards full and partial reveal events to the grid named in each event. It uses the base
 * handler's default constructor.
 */
using UnityEngine;

public class RevealHandler : GameEventHandler {
	
	public RevealHandler() {
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(PartiallyRevealEvent));
	}

	public virtual void ProcessGameEvent(RevealEvent _event) {
		
		_event.grid.RevealGrid(_event.xGridPos,_event.yGridPos);
	}

	public virtual void ProcessGameEvent(PartiallyRevealEvent _event) {
		_event.grid.PartiallyRevealGrid(_event.xGridPos,_event.yGridPos);
	}
}
