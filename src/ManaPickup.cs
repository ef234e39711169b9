/*
 * A mana upgrade drawn with numbered sprite 3079 that raises ManaPickupEvent.
 */
using UnityEngine;

public class ManaPickup : PickupBase
{
	public ManaPickup()
	{
		spriteName = "textures/MPBoost";
		spriteNumber = 3079;
		pickupEventType = typeof(ManaPickupEvent);
		depthPriority = 20;
		Setup();
	}

	public override string ToString()
	{
		return "Mana upgrade";
	}
}
