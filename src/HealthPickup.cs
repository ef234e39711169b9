/*
 * A health upgrade drawn with numbered sprite 3081 that raises HealthPickupEvent.
 */
using UnityEngine;

public class HealthPickup : PickupBase
{
	public HealthPickup()
	{
		spriteName = "textures/HPBoost";
		spriteNumber = 3081;
		pickupEventType = typeof(HealthPickupEvent);
		depthPriority = 20;
		Setup();
	}

	public override string ToString()
	{
		return "Health upgrade";
	}
}
