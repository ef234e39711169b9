/*
 * A gold pile whose sprite is picked at random from four variants according to its size.
 */
using UnityEngine;

public class GoldPickup : PickupBase
{
	public int amount;
	
	public GoldPickup(int _amount)
	{
		amount = _amount;
		
		spriteName = "textures/Gold";
		if(amount < 5)
		{
			// 3072 has its two low bits clear, so the OR adds the offset. Range(0,2) gives 0 or 1,
			// so piles under 5 get 3072 or 3073, and larger piles get 3074 or 3075.
			spriteNumber = 3072 | Random.Range(0,2);
		}
		else
		{
			spriteNumber = 3072 | Random.Range(2,4);
		}
		pickupEventType = typeof(GoldPickupEvent);
		depthPriority = 10;

		Setup();
	}

	public override string ToString()
	{
		return "pile of "+this.amount + " gold";
	}
}
