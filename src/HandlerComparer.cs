/*
 * Orders event handlers by ascending Priority; Priority 1 sorts before Priority 5.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class HandlerComparer: IComparer<GameEventHandler> {
	#region IComparer<GameEventHandler> Members

	public int Compare(GameEventHandler x, GameEventHandler y) {
		return x.Priority - y.Priority;
	}

	#endregion
}
