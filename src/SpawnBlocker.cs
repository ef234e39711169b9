/*
 * An occupant with no event type and depth priority 110, the highest set among these classes.
 */
using UnityEngine;

public class SpawnBlocker : PickupBase
{
	public SpawnBlocker()
	{
		spriteName = "textures/Blank";
		pickupEventType = null;
		depthPriority = 110;
		Setup();
	}
}
