/*
 * Gives knockback on each bonus conversion.
 */
using UnityEngine;

public class RaceHalfDragonHandler : GameEventHandler {
	public RaceHalfDragonHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(MoveEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.Effects.AddEffectInstance(typeof(KnockBackEffect), new KnockBackEffect(_event.player.Effects, 20));
	}

	/// <summary>
	/// Partially reveals every unrevealed, in-bounds cell in the 5×5 square centred on the move
	/// destination, which is at most 25 events.
	/// </summary>
	public virtual void ProcessGameEvent(MoveEvent _event) {
		for(int i = _event.xGridPos-2; i <= _event.xGridPos+2; i++) {
			for(int j = _event.yGridPos-2; j <= _event.yGridPos+2; j++) {
				GridPos loc = new GridPos(i,j);
				if(GameManager.gridManager.CurrentGrid.InBounds(loc) && !GameManager.gridManager.CurrentGrid.IsRevealed(i,j)) {
					EventManager.AddEvent(new PartiallyRevealEvent(GameManager.gridManager.CurrentGrid, i, j));
				}
			}
		}
	}
}
