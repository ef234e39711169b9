/*
 * Orders pickups by ascending depthPriority, so lower values sort earlier.
 */
using System.Collections.Generic;
using System.Collections;

public class PickupComparer: IComparer<PickupBase> {
	#region IComparer<PickupBase> Members

	public int Compare(PickupBase x, PickupBase y) {
		return x.depthPriority - y.depthPriority;
	}

	#endregion
}
